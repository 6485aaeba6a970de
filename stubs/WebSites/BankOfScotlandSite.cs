// Stand-in for the mobile banking that BankOfScotlandScraper (006) talks to. The scraper names no host (its requests go
// to /custompages/personalmb/mbos.htm), so the caller gives it one (HtmlWebScraper.Host): this site answers for
// mobile.scotland-bank.test. Log-in: a session script with a token, the card number encoded against that token, the PIN
// encoded against the page's entry key, an XML answer with the session values; then the home page, the overview of
// accounts and the log-out, each posted through a panel of the page before.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class BankOfScotlandSite : ISite
    {
        private const string Action = "/custompages/personalmb/mbos.htm";

        public string CardNumber = "5412345678";
        public string Pin = "1357";
        public string Owner = "Max Muster";
        public string SortCode = "801010";
        public string Account = "00123456";
        public decimal Balance = -250.75m;
        public int LogOuts;

        /// <summary>The payees the customer has set up (IBANs), and the payments confirmed ("IBAN amount"), which move balance and bookings.</summary>
        public List<string> Payees = new List<string> { "GB29NWBK60161331926819" };
        public List<string> Payments = new List<string>();

        public IEnumerable<string> Hosts
        {
            get { return new[] { "mobile.scotland-bank.test" }; }
        }

        /// <summary>The site's encoding of a secret against a key, as its page script computes it.</summary>
        public static string Encode(string p1, string p2)
        {
            byte[] az = Encoding.Unicode.GetBytes(p1);
            byte[] kp = Encoding.Unicode.GetBytes(p2);
            int size = System.Math.Max(p1.Length, p2.Length);
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < size; i += 2)
            {
                int m1 = i / 2 >= p1.Length ? 10 : az[i];
                int m2 = i >= p2.Length ? 9 : kp[i];
                if (m2 != 9 && m1 == 10)
                    break;
                result.Append(i == 0 ? "" : "+").Append(m1 ^ m2);
            }
            return result.ToString();
        }

        public SiteResponse Handle(SiteRequest request)
        {
            if (request.Path != Action.Substring(1))
                return SiteResponse.NotFound();
            string application, validation;
            request.Form.TryGetValue("APPLICATION_ID", out application);
            request.Form.TryGetValue("validation_id", out validation);
            if (application == "D999")
                return SiteResponse.Html("SEQ_TOP.f.ws.sfwk_token = 'T4711'; SEQ_TOP.f.ws.fakeURI_full = '/fake/start';");
            if (application == "searchResults")
                return Statement(request);
            if (application == "internaltransfer")
            {
                if (!LoggedIn(request) || request.Form["javax.faces.ViewState"] != "VS7" || request.Form["form:accountid"] != "ID7" || !Payees.Contains(request.Form["form:creditoriban"]))
                    return Page("<p id='PageStatus-Paragraph'>Payment not possible.</p>");
                request.Session["payment"] = request.Form["form:creditoriban"] + " " + request.Form["form:amountdecimals"];
                return Page("<p id='PageStatus-Paragraph'>Success</p><div class='content.body'><input id='javax.faces.ViewState' name='vs' value='VS8'/>" +
                    "<input id='ws.fakeURI' name='fakeURI' value='/confirm'/></div>");
            }
            if (application == "Confirm")
            {
                string payment;
                if (!LoggedIn(request) || request.Form["javax.faces.ViewState"] != "VS8" || !request.Session.TryGetValue("payment", out payment))
                    return Page("<p id='PageStatus-Paragraph'>Nothing to confirm.</p>");
                Payments.Add(payment);
                string[] parts = payment.Split(' ');
                decimal amount = decimal.Parse(parts[1], CultureInfo.InvariantCulture);
                Balance -= amount;
                Bookings.Add(Tuple.Create(DateTime.Today, "Payment to " + parts[0], -amount));
                request.Session.Remove("payment");
                return Page("<p id='PageStatus-Paragraph'>Payment Confirmed</p>");
            }
            if (application == "SECURITY_VALIDATION_PAGE")
            {
                if (request.Form["PinUserInput"] != Encode(CardNumber, "T4711"))
                    return Page("<p class='error'>Please check your card number.</p>");
                return Page("<script>SEQ_MIDDLE.f.ws.inp_enc_entry = 'K93'; SEQ_BOTTOM.pg.body_onload = 'onl1';</script>" +
                    Panel("restricted_result", "<input id='MX200_prv_fwd_stack' name='fwd' value='FS1'/><input name='validation_id' value=''/>" +
                    "<input name='Pin' value=''/><input id='MX200_PinEntry' name='PinEntry' value=''/><input name='BEAN_INVOKED' value=''/>"));
            }
            switch (validation)
            {
                case "MX200":
                    if (request.Form.ContainsKey("PinEntry"))
                    {
                        if (request.Form["PinEntry"] != "FS1;urlEncode:" + Encode(Pin, "K93") + ";:;")
                            return Page("<p>PIN not accepted.</p>");
                        request.Session["login"] = CardNumber;
                        return SiteResponse.Html("<page>" + Panel("restricted_result", "<input name='wam.ar' value=''/>" +
                            "<input name='submitValue' value=''/><input name='sfwk_token' value='x'/><input name='validation_id' value='MX200'/>") +
                            "<ipd value='IPD1'/><init_fwtk value='FW1'/></page>");
                    }
                    return LoggedIn(request) ? Page("<span class='customer_name'>Welcome " + WebSiteServer.Escape(Owner) + "</span>" +
                        Panel("product_hierarchy", "<input id='MX240_rt_frm' name='rt' value=''/><input name='validation_id' value=''/>") +
                        Panel("restricted_result", "<input name='validation_id' value=''/><input id='ws.fakeURI' name='fakeURI' value=''/>" +
                            "<input id='MX237_loadState' name='loadState' value=''/><input id='MX237_Screen' name='Screen' value='home'/>") +
                        "<form method='post' action='" + Action + "'><div class='content content_center'><input id='MX240_rt_frm' name='rt' value=''/>" +
                        "<input name='validation_id' value=''/></div></form>") : Expired();
                case "MX240":
                    return LoggedIn(request) ? Page(Panel("product_hierarchy", "<input id='MX240_rt_frm' name='rt' value=''/><input name='validation_id' value=''/>") +
                        "<form method='post' action='" + Action + "'><div class='content content_center'><input id='MX240_rt_frm' name='rt' value=''/>" +
                        "<input name='validation_id' value=''/></div></form>") : Expired();
                case "internaltransfer":
                    StringBuilder payees = new StringBuilder("<table>");
                    foreach (string payee in Payees)
                        payees.Append("<tr><td value='").Append(payee).Append("'>").Append(payee).Append("</td></tr>");
                    return LoggedIn(request) ? Page(Panel("restricted_result", "<input id='javax.faces.ViewState' name='vs' value='VS7'/>") +
                        "<div class='panel product_hierarchy'>" + payees + "</table></div><div class='panel account_list'><table><tr>" +
                        "<td value='" + Account + "' onclick=\"choose(0,'CD1','x','ID7','" + SortCode + "','CUR','')\">" + Account + "</td></tr></table></div>") : Expired();
                case "y":
                    return LoggedIn(request) ? Page(Panel("restricted_result", "<input name='validation_id' value='search'/>") +
                        "<select name='account_group'><option value='0'>" + Account + "</option></select>" +
                        "<select name='transaction_type'><option value='P'>Betaling</option></select><input name='input_start_date' value=''/>" +
                        "<input name='input_end_date' value=''/><input name='sp_number' value=''/><input name='wam.ar' value=''/>") : Expired();
                case "search":
                    return LoggedIn(request) ? Page(Panel("restricted_result", "<input id='javax.faces.ViewState' name='vs' value='VS9'/>") +
                        "<init_fwtk value='FW1'></init_fwtk>") : Expired();
                case "MX237":
                    return LoggedIn(request) ? Page(string.Format(CultureInfo.GetCultureInfo("en-GB"),
                        "<table><tbody class='body'><tr><th>Account</th><th>Balance</th></tr><tr><td class='accountTitle'><a href='#'>{0}</a>" +
                        "<div class='product_title'>{1}</div><div class='product_type'>Current</div><div class='acctNumber'>{0}</div>" +
                        "<div class='accountType'>Classic Account</div></td><td class='number text_right'>{2:N2} GBP</td></tr></tbody></table>",
                        Account, SortCode, Balance)) : Expired();
                case "logout":
                    if (request.Form["fakeURI"] == "FW1" && LoggedIn(request))
                    {
                        request.Session.Remove("login");
                        LogOuts++;
                    }
                    return Page("<p>Logged off</p>");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The bookings of the account as the site's text download: currency, balances, then date, text, debit, credit (0.00 beside a debit).</summary>
        private SiteResponse Statement(SiteRequest request)
        {
            if (!LoggedIn(request) || request.Form["secureSolutionState"] != "IPD1" || request.Form["javax.faces.ViewState"] != "VS9" ||
                request.Form["account_group"] != Account + "()")
                return Expired();
            CultureInfo english = CultureInfo.GetCultureInfo("en-GB");
            DateTime from = DateTime.ParseExact(request.Form["NEXT_INPUT_START_DATE"], "dd-MM-yyyy", english);
            DateTime to = DateTime.ParseExact(request.Form["NEXT_INPUT_END_DATE"], "dd-MM-yyyy", english);
            var period = Bookings.Where(b => b.Item1.Date >= from.Date && b.Item1.Date <= to.Date).ToList();
            // The period closes with the balance at its end (the balance less the bookings after it) and opens with that less its bookings.
            decimal closing = Balance - Bookings.Where(b => b.Item1.Date > to.Date).Sum(b => b.Item3);
            StringBuilder text = new StringBuilder();
            text.Append("Currency\tGBP\n").AppendFormat(english, "Opening balance\t£ {0:N2}\n", closing - period.Sum(b => b.Item3));
            text.AppendFormat(english, "Closing balance\t£ {0:N2}\nDate\tDescription\tDebit\tCredit\n", closing);
            foreach (Tuple<DateTime, string, decimal> booking in period)
                text.AppendFormat(english, "{0:dd/MM/yyyy}\t{1}\t{2}\t{3}\n", booking.Item1, booking.Item2,
                    booking.Item3 < 0 ? (-booking.Item3).ToString("N2", english) : "", booking.Item3 > 0 ? booking.Item3.ToString("N2", english) : "0.00");
            return SiteResponse.Html(text.ToString());
        }

        /// <summary>The account's bookings: date, text, amount (debits negative); a confirmed payment adds one.</summary>
        public List<Tuple<DateTime, string, decimal>> Bookings = new List<Tuple<DateTime, string, decimal>>
        {
            Tuple.Create(DateTime.Today.AddDays(-3), "Card payment Grocer", -42.10m), Tuple.Create(DateTime.Today.AddDays(-10), "Salary", 1000m),
            Tuple.Create(DateTime.Today.AddDays(-400), "Card fee", -5m)
        };

        private static bool LoggedIn(SiteRequest request)
        {
            return request.Session.ContainsKey("login");
        }

        private static SiteResponse Expired()
        {
            return Page("<p class='error'>Session expired.</p>");
        }

        private static string Panel(string name, string inputs)
        {
            return "<form method='post' action='" + Action + "'><div class='panel " + name + "'>" + inputs + "</div></form>";
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }
}
