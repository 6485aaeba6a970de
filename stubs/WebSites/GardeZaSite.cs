// Stand-in for the GardeZa online banking (online.banking.example, scraper GardeZa, 048): sign-on with customer ID and
// PIN, the overview with the cash accounts, the posted transactions of the accounts one statement period a page, the
// statements (page, PDF document, receipt), sign-off.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs.WebSites
{
    public class GardeZaSite : ISite
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public readonly List<GardeZaStatement> Statements = new List<GardeZaStatement>();
        public int LogOuts;

        /// <summary>A bank with customer 4711 (PIN 12345), owner Erika Mustermann, giro account 12345678.</summary>
        public GardeZaSite()
        {
            Customers.Add(CardCustomer.Sample("4711", "12345", "12345678", "Erika Mustermann"));
            Statements.Add(new GardeZaStatement { Number = 1, From = DateTime.Today.AddDays(-30), To = DateTime.Today.AddDays(-1) });
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "online.banking.example" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string login;
            request.Session.TryGetValue("login", out login);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            switch (request.Path)
            {
                case "signon":
                    if (request.Method != "POST")
                        return Page("<form name='signon' action='signon' method='post'><input name='postClientData.CPRD'/>" +
                            "<input name='PPRD' type='password'/><input type='image' name='go' src='go.gif'/></form>");
                    string id, pin;
                    request.Form.TryGetValue("postClientData.CPRD", out id);
                    request.Form.TryGetValue("PPRD", out pin);
                    customer = Customers.FirstOrDefault(c => c.Login == id && c.Pin == pin);
                    if (customer == null)
                        return Page("<span class='alert'>Customer ID or PIN incorrect</span>");
                    request.Session["login"] = customer.Login;
                    return Page("<fieldset id='CASH_ACCTS'><table class='ListTable'><tbody><tr><td>" + WebSiteServer.Escape(customer.Cards[0].Name) +
                        "</td><td>GIRO " + customer.Cards[0].Number + "</td></tr></tbody></table></fieldset>" +
                        Nav() + Links(null));
                case "signoff":
                    request.Session.Remove("login");
                    LogOuts++;
                    return Page("Signed off");
            }
            if (customer == null)
                return Page("<p class='error'>Your session has expired.</p>");
            Card account = customer.Cards[0];
            string no;
            int index = request.Query.TryGetValue("page", out no) ? int.Parse(no) - 1 : 0;
            GardeZaStatement statement = request.Query.TryGetValue("no", out no) ? Statements.FirstOrDefault(s => s.Number == int.Parse(no))
                : Statements.ElementAtOrDefault(index);
            if (statement == null)
                return Page("<p class='error'>No such statement.</p>");
            List<CardBooking> bookings = account.Between(statement.From, statement.To).ToList();
            decimal closing = account.Balance - account.Bookings.Where(b => b.Date > statement.To).Sum(b => b.Amount);
            switch (request.Path)
            {
                case "transactions":
                    // The bookings of a statement's period, the statement's row, and (as the site's script) that row's text.
                    StringBuilder rows = new StringBuilder();
                    foreach (CardBooking b in bookings)
                        rows.AppendFormat(German, "<tr><td>Posted:&amp;nbsp;&amp;#40;GIRO&amp;#32;{0}&amp;#41;</td><td>{1:dd.MM.yyyy} 09:30</td>" +
                            "<td>{2:N2}&amp;nbsp;EUR</td></tr>", account.Number, b.Date, b.Amount);
                    string row = string.Format(German, "<td>Statement:&amp;nbsp;No.&amp;#32;{0}&amp;#32;&amp;#40;GIRO&amp;#32;{1}&amp;#41;</td>" +
                        "<td>{2:dd.MM.yyyy} 00:00</td><td>{3:N2}&amp;nbsp;EUR</td>", statement.Number, account.Number, statement.To, closing);
                    return Page("<form name='TRANSACTION_SEARCH_RESULTS' action='statement?no=" + statement.Number + "'><table class='ListTable'><tbody>" +
                        rows + "<tr>" + row + "</tr></tbody></table><table><tbody><tr><script>" + Regex.Replace(row, "<[^>]+>", "") +
                        "</script></tr></tbody></table>" + Links(index + 1 < Statements.Count ? "transactions?page=" + (index + 2) : null) + "</form>" + Nav());
                case "statement":
                    StringBuilder lines = new StringBuilder();
                    foreach (CardBooking b in bookings)
                        lines.AppendFormat(German, "<tr><td colspan='2'>{0:dd.MM.yyyy}</td></tr><tr><td>{1}</td><td>{2:N2} EUR</td></tr>", b.Date, WebSiteServer.Escape(b.Text), b.Amount);
                    return Page(string.Format(German, "<table class='tabHeader'><tr><th>Statement No. {0}</th></tr><tr><th>GIRO {1}</th></tr>" +
                        "<tr><th id='QDF_ST_ACC_HDR'>{2:dd.MM.yyyy}</th></tr><tr><td><span id='QDF_BALANCE_DATE_HDR'>{3:dd.MM.yyyy} - {2:dd.MM.yyyy} " +
                        "<a href='document?no={0}'>PDF</a></span></td></tr></table><span class='title' href='receipt?no={0}'>Opening balance</span> {4:N2} EUR" +
                        "<form name='TRANSACTION_SEARCH_RESULTS'><table><tbody><tr><script>document {0}</script></tr></tbody></table><table><tbody>",
                        statement.Number, account.Number, statement.To, statement.From, closing - bookings.Sum(b => b.Amount)) +
                        lines + "</tbody></table></form>" + Nav() + Links(null));
                case "document":
                    List<string> text = new List<string> { string.Format(German, "Statement No. {0} GIRO {1} {2:dd.MM.yyyy} - {3:dd.MM.yyyy}", statement.Number, account.Number, statement.From, statement.To) };
                    text.AddRange(bookings.Select(b => string.Format(German, "{0:dd.MM.yyyy} {1} {2:N2} EUR", b.Date, b.Text, b.Amount)));
                    text.Add(string.Format(German, "Closing balance {0:N2} EUR", closing));
                    return new SiteResponse { ContentType = "application/pdf", Body = Pdf(text) };
                case "receipt":
                    statement.Received = true;
                    return Page("<p>The receipt of statement " + statement.Number + " is confirmed.</p>" + Nav() + Links(null));
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The page's link list: its second entry links the next page (if there is one), the fourth signs off.</summary>
        private static string Links(string next)
        {
            return "<fieldset id='LINKS'><ul><li>Home</li><li>" + (next == null ? "Next" : "<a href='" + next + "'>Next</a>") +
                "</li><li>Help</li><li><a href='signoff'>Sign off</a></li></ul></fieldset>";
        }

        /// <summary>The menu of every page after the sign-on.</summary>
        private static string Nav()
        {
            return "<fieldset id='LIST5'><ul><li><a href='transactions'>Transactions</a></li></ul></fieldset>";
        }

        /// <summary>A one-page PDF document with a line for each text.</summary>
        private static string Pdf(IEnumerable<string> lines)
        {
            string content = "BT /F1 10 Tf 14 TL 50 800 Td " + string.Concat(lines.Select(l => "(" + Regex.Replace(l, @"[()\\]", @"\$0") + ") ' ")) + "ET";
            string[] objects = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream" };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 6\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            return pdf.Append("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n").ToString();
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }

    /// <summary>An account statement of the site: its number and period, and whether the customer confirmed its receipt.</summary>
    public class GardeZaStatement
    {
        public int Number;
        public DateTime From;
        public DateTime To;
        public bool Received;
    }
}
