// Stand-in for the Visa card portal www.cynolin-visa.de (scraper MelraRix, 001), branch "sparkasse": log-in with
// user ID and password, the card overview (holder, balance, statement date, booked and pending amount), the card's
// transactions, log-out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class MelraRixSite : ISite
    {
        private const string Branch = "banking/menu/sparkasse/";
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public int LogOuts;

        /// <summary>A portal with user kunde7 (password geheim12) and card 4711081512345678.</summary>
        public MelraRixSite()
        {
            Customers.Add(CardCustomer.Sample("kunde7", "geheim12", "4711081512345678", "Erika Mustermann"));
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "www.cynolin-visa.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            if (!request.Path.StartsWith(Branch, StringComparison.Ordinal))
                return SiteResponse.NotFound();
            string login;
            request.Session.TryGetValue("login", out login);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            const string logout = "<a class='app-mediumaction-button' href='logout.do'>Abmelden</a>";
            switch (request.Path.Substring(Branch.Length))
            {
                case "login.do":
                    if (request.Method != "POST")
                        return Page("<form action='login.do' method='post'><input id='uid' name='uid'/><input id='pws' name='pws' type='password'/>" +
                            "<input type='submit' id='btsub' name='btsub' value='Login'/></form>");
                    string uid, pws;
                    request.Form.TryGetValue("uid", out uid);
                    request.Form.TryGetValue("pws", out pws);
                    customer = Customers.FirstOrDefault(c => c.Login == uid && c.Pin == pws);
                    if (customer == null)
                        return Page("<div class='app-messages app-messages-error'>Benutzerkennung oder Passwort falsch.</div>");
                    request.Session["login"] = customer.Login;
                    return Page("<div class='app-panel-header-content'>" + WebSiteServer.Escape(customer.Cards[0].Name) + "</div>" +
                        "<a class='menu-pane-load-distributedunits-open' href='units.do'>Karten</a>" + logout);
            }
            if (customer == null)
                return Page("<div id='errMsg'>Ihre Sitzung ist abgelaufen.</div>");
            Card card = customer.Cards[0];
            switch (request.Path.Substring(Branch.Length))
            {
                case "units.do":
                    return Page(string.Format(German, "<div class='app-panel-header-content'>{0}</div><span id='saldo'>{1}</span>" +
                        "<span id='dateoutputblock1'>{2:N2} EUR</span><p id='outstandingdate'>{3:dd.MM.yyyy}</p>" +
                        "<p id='balanceaddsupp1'>{2:N2} EUR</p><p id='balanceaddsupp2'>{5:N2} EUR</p>" +
                        "<a class='transactions-view-transactionsview-open button small' href='transactions.do'>Ums&auml;tze</a>{4}",
                        WebSiteServer.Escape(card.Name), string.Join(" ", Enumerable.Range(0, 4).Select(i => card.Number.Substring(i * 4, 4))), card.Balance, DateTime.Today, logout, card.Pending));
                case "transactions.do":
                    StringBuilder rows = new StringBuilder();
                    foreach (CardBooking b in card.Between(DateTime.Today.AddDays(-30), null))
                        rows.AppendFormat(German, "<tr><td><span class='transactioncell transaction-date-cell'>{0:dd.MM.yyyy}</span></td><td><div class='details-line-text'>{1}</div></td>" +
                            "<td><span><strong>{2:N2}</strong></span></td></tr><tr><td><span class='transactioncell transaction-date-cell'>Valuta {3:dd.MM.yyyy}</span></td>" +
                            "<td><div class='details-line-text'></div></td></tr>", b.Date, WebSiteServer.Escape(b.Text), b.Amount, b.ValueDate);
                    return Page("<div><div><a class='button view-checknextarrow' href='statements.do'>Fr&uuml;here Abrechnungen</a></div><table><tbody>" + rows + "</tbody></table></div>" + logout);
                case "logout.do":
                    request.Session.Remove("login");
                    LogOuts++;
                    return Page("Abgemeldet");
            }
            return SiteResponse.NotFound();
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }
}
