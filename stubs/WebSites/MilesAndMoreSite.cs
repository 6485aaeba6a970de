// Stand-in for the Miles & More credit-card portal www.miles-and-more.com (scraper MilesAndMoreKKScraper, 136):
// log-in with user name and password, the card overview (holder, cards, available amount and limit), a card's
// statement search by dates, its CSV download, log-out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class MilesAndMoreSite : ISite
    {
        private const string Portal = "https://www.miles-and-more.com/online/portal/at/de/";
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public decimal Limit = 2000m;
        public int LogOuts;

        /// <summary>A portal with user mmkunde (password geheim9) and card 4711081512345678.</summary>
        public MilesAndMoreSite()
        {
            Customers.Add(CardCustomer.Sample("mmkunde", "geheim9", "4711081512345678", "Erika Mustermann"));
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "www.miles-and-more.com" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string path = request.Path.StartsWith("online/portal/at/de/", StringComparison.Ordinal) ? request.Path.Substring(20) : null;
            string login;
            request.Session.TryGetValue("login", out login);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            if (path == "login")
            {
                if (request.Method != "POST")
                    return Page("<form id='loginForm' action='" + Portal + "login' method='post'><input name='username'/><input name='password' type='password'/>" +
                        "<input type='submit' name='login:loginButton' value=''/></form>");
                customer = Customers.FirstOrDefault(c => c.Login == Field(request, "username") && c.Pin == Field(request, "password"));
                if (customer == null)
                    return Page("<div class='block-content'><div class='content-headline'>login fehlgeschlagen</div></div>");
                request.Session["login"] = customer.Login;
                return Overview(customer);
            }
            if (path == "logout")
            {
                request.Session.Remove("login");
                LogOuts++;
                return Page("Abgemeldet");
            }
            if (customer == null || path == null)
                return Page("<div id='content'>Bitte melden Sie sich an.</div>");
            if (path == "meine-karten")
                return Overview(customer);
            string[] parts = path.Split('/');
            Card card = parts.Length == 3 && parts[0] == "karte" ? customer.Cards.FirstOrDefault(c => c.Number.EndsWith(parts[1], StringComparison.Ordinal)) : null;
            if (card == null)
                return SiteResponse.NotFound();
            string cardPage = Portal + "karte/" + parts[1] + "/uebersicht.jsf";
            if (parts[2] == "uebersicht.jsf" && request.Method != "POST")
                return Page("<form id='contentForm' action='" + cardPage + "' method='post'>" +
                    "<input type='radio' id='contentForm:viewType1' name='contentForm:viewType' value=''/><input type='radio' id='contentForm:viewType2' name='contentForm:viewType' value=''/>" +
                    "<input id='contentForm:dateListInput:fromDate' name='contentForm:dateListInput:fromDate'/><input id='contentForm:dateListInput:toDate' name='contentForm:dateListInput:toDate'/>" +
                    "<input type='radio' id='contentForm:dateListInput:toggleDis' name='contentForm:dateListInput:toggle' value=''/>" +
                    "<input type='radio' id='contentForm:dateListInput:cardOrAccountInvoiceType:0' name='contentForm:dateListInput:cardOrAccountInvoiceType' value=''/>" +
                    "<input type='submit' name='contentForm:search' value='Anzeigen'/></form>");
            DateTime from, to;
            string fromText = parts[2] == "uebersicht.jsf" ? Field(request, "contentForm:dateListInput:fromDate") : Field(request, "von");
            string toText = parts[2] == "uebersicht.jsf" ? Field(request, "contentForm:dateListInput:toDate") : Field(request, "bis");
            if (!DateTime.TryParseExact(fromText, "dd.MM.yyyy", German, DateTimeStyles.None, out from) ||
                !DateTime.TryParseExact(toText, "dd.MM.yyyy", German, DateTimeStyles.None, out to))
                return Page("<div id='content'>Bitte geben Sie einen Zeitraum an.</div>");
            List<CardBooking> bookings = card.Between(from, to).ToList();
            if (parts[2] == "uebersicht.jsf")
            {
                if (bookings.Count == 0)
                    return Page("<p>Keine Ergebnisse f\u00fcr obige Auswahl</p>");
                return Page(string.Format(German, "<div id='contentContainer'><div class='block-footer'><div class='column-right'><div>Saldo vom {0:dd.MM.yyyy}: <span>{1:N2} EUR</span></div></div></div></div>" +
                    "<a href='{2}karte/{3}/umsaetze?format=application/csv&amp;von={4}&amp;bis={5}'>CSV</a>", DateTime.Today, card.Balance, Portal, parts[1], fromText, toText));
            }
            if (parts[2] != "umsaetze")
                return SiteResponse.NotFound();
            StringBuilder csv = new StringBuilder();
            csv.Append("Ums\u00e4tze von Karte;**** ").Append(parts[1]).Append('\n').Append("Zeitraum;").Append(fromText).Append(" - ").Append(toText).Append('\n');
            csv.AppendFormat(German, "Saldo;{0:N2} EUR\n;\n", card.Balance);
            csv.Append("Umsatzdatum;Rechnungsdatum;Beschreibung;Abrechnungsbetrag;Fremdw\u00e4hrungsbetrag;Belegdatenflag\n");
            foreach (CardBooking b in bookings)
                csv.AppendFormat(German, "{0:dd.MM.yyyy};{1:dd.MM.yyyy};\"{2}\";{3:N2};;Umsatz\n", b.Date, b.ValueDate, b.Text.Replace("\"", "\"\""), b.Amount);
            return new SiteResponse { ContentType = "text/csv; charset=utf-8", Body = csv.ToString() };
        }

        private static string Field(SiteRequest request, string name)
        {
            string value;
            return request.Form.TryGetValue(name, out value) || request.Query.TryGetValue(name, out value) ? value : null;
        }

        private SiteResponse Overview(CardCustomer customer)
        {
            StringBuilder cards = new StringBuilder(), rows = new StringBuilder();
            foreach (Card card in customer.Cards)
            {
                string last = card.Number.Substring(card.Number.Length - 4);
                cards.AppendFormat(German, "<a id='opToggle{0}' href='#'><span>Miles &amp; More Gold Kreditkarte</span><span>{1:N2} EUR</span><span>{2} **** {0}</span></a>",
                    last, card.Balance, card.Number.Substring(0, 4));
                rows.AppendFormat(German, "<tr><td><div class='cell-label'>Karte {0}</div></td><td>Stand\nVerf&uuml;gbarer Betrag: {1:N2} EUR\n{2:dd.MM.yyyy}</td><td>{3:N2} EUR</td></tr>" +
                    "<a href='{4}karte/{0}/uebersicht.jsf'>Ums&auml;tze</a>", last, Limit + card.Balance, DateTime.Today, Limit, Portal);
            }
            return Page("<div id='meine-kartenView'><table><tr id='basicData'><td>Karteninhaber</td><td><div>" + WebSiteServer.Escape(customer.Cards[0].Name) + "</div></td></tr></table>" +
                "<div class='column-inner'>" + cards + "</div><table>" + rows + "</table></div>");
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body><div id='meineKartenContainer'><a href='" + Portal + "meine-karten'><span><span class='icon_uebersicht'></span></span></a></div>" +
                body + "<a id='mainNavigationLogoutLink' href='" + Portal + "logout'>Abmelden</a></body></html>");
        }
    }
}
