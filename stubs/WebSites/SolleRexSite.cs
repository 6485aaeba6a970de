// Stand-in for the Visa card portal kreditkarte.draratia.de (scraper SolleRex, 012): log-in with the account number
// in three fields and the card number, the overview table of the cards, a card's turnovers as a table fragment with
// the card's balance and its details, log-out. The portal shows amounts as the card account books them: what the card owes
// and its charges positive, credits negative (the scraper marks a negative amount C).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class SolleRexSite : ISite
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public int LogOuts;

        /// <summary>A portal with account 123456789012 (card number 54321) and card 4711081512345678.</summary>
        public SolleRexSite()
        {
            Customers.Add(CardCustomer.Sample("123456789012", "54321", "4711081512345678", "Visa Card"));
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "kreditkarte.draratia.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string login;
            request.Session.TryGetValue("login", out login);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            switch (request.Path)
            {
                case "ibs-app/nc/showPage/ibs_login":
                    return Page("<form method='post' action='/ibs-app/nc/login'><input id='konto1' name='konto1'/><input id='konto2' name='konto2'/>" +
                        "<input id='konto3' name='konto3'/><input id='cardnumber' name='cardnumber' type='password'/><select id='KKWebIdf' name='KKWebIdf'>" +
                        "<option value=''>Bitte w&auml;hlen</option><option value='visa'>Visa</option></select><input type='submit' id='button' name='button' value='Anmelden'/></form>");
                case "ibs-app/nc/login":
                    string k1, k2, k3, card, kind;
                    request.Form.TryGetValue("konto1", out k1);
                    request.Form.TryGetValue("konto2", out k2);
                    request.Form.TryGetValue("konto3", out k3);
                    request.Form.TryGetValue("cardnumber", out card);
                    request.Form.TryGetValue("KKWebIdf", out kind);
                    customer = kind == "visa" ? Customers.FirstOrDefault(c => c.Login == k1 + k2 + k3 && c.Pin == card) : null;
                    if (customer == null)
                        return Page("<div class='loginerror'><span>Die Anmeldung ist fehlgeschlagen, da die Kontonummer oder Kartennummer falsch eingegeben wurde.</span></div>");
                    request.Session["login"] = customer.Login;
                    return Overview(customer);
                case "ibs-app/nc/umsaetze":
                    Card shown = customer == null ? null : customer.Cards.ElementAtOrDefault(int.Parse(request.Query["kk"] ?? "-1"));
                    if (shown == null)
                        return Page("<div id='nc_content_container'>Leider ist gerade ein Fehler aufgetreten.</div>");
                    StringBuilder rows = new StringBuilder();
                    foreach (CardBooking b in shown.Between(null, null))
                        rows.AppendFormat(German, "<tr><td><div class='ss_expanded_transaction_content_row_value'>{0:dd.MM.yyyy}</div></td><td>{1:dd.MM.yyyy}</td>" +
                            "<td class='ss_std_content_display_title'>Ums\u00e4tze</td><td><span>{2:N2}</span> {3}</td><td>{4}</td></tr>", b.Date, b.ValueDate, -b.Amount, b.Currency, WebSiteServer.Escape(b.Text));
                    return SiteResponse.Html(string.Format(German, "<table><tbody>{0}</tbody></table><div id='ss_overview_uebersicht'><table><tr><td>Saldo</td><td>{1:N2}</td></tr></table>" +
                        "<table><tr><td><div class='ss_std_content_value'><span>EUR</span></div></td></tr></table></div>", rows, -shown.Balance));
                case "ibs-app/nc/logout":
                    if (customer != null)
                        LogOuts++;
                    request.Session.Remove("login");
                    return Page("Sie wurden abgemeldet.");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The page after log-in: a head line with the log-out button, and the table of the cards, each row with
        /// its select form (field kk), the card, the balance's date, the limit and the balance.</summary>
        private static SiteResponse Overview(CardCustomer customer)
        {
            StringBuilder rows = new StringBuilder();
            for (int i = 0; i < customer.Cards.Count; i++)
            {
                Card card = customer.Cards[i];
                string number = string.Join(" ", Enumerable.Range(0, 4).Select(n => card.Number.Substring(n * 4, 4)));
                rows.AppendFormat(German, "<tr class='row'><td><form method='post' action='/ibs-app/nc/karte'><input type='hidden' name='kk' value='{0}'/></form></td>" +
                    "<td href='/ibs-app/nc/umsaetze?kk={0}'>{1} {2}</td><td>{3:dd.MM.yyyy}</td><td>2.000,00 EUR</td><td><span>{4:N2}</span> EUR</td></tr>",
                    i, WebSiteServer.Escape(card.Name), number, DateTime.Today, -card.Balance);
            }
            return Page("<table class='kopf'><tr><td>Visa Online</td><td>Willkommen</td><td><form method='get' action='/ibs-app/nc/logout'>" +
                "<input type='image' name='kk' value='abmelden' src='/ibs-app/nc/logout' alt='Abmelden'/></form></td></tr></table>" +
                "<table id='depotTableFixed'><tr class='tableHead'><td></td><td>Karte</td><td>Stand</td><td>Limit</td><td>Saldo</td><td></td></tr>" + rows + "</table>");
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }
}
