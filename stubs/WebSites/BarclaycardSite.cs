// Stand-in for the card account pages of www.barclaycard.de (scraper BarclaycardScraper, 007), a JSF application: log-in
// with user name and password (and the page's view token), the overview (the card list is written ahead of the page's
// template), the card's turnover page, whose form selects a period and a card, downloads the booked turnovers of the
// period as CSV and shows the pending ones (those after the last statement), log-out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class BarclaycardSite : ISite
    {
        private const string Turnovers = "/BCD/banking/kreditkartenkonto/transaktionen/umsaetze.jsf";
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public int LogOuts;

        /// <summary>The date of the last statement: bookings up to it are booked, later ones pending.</summary>
        public DateTime StatementDate = DateTime.Today.AddDays(-7);

        /// <summary>A site with user barcli (password kartenpin8) and card 4711081512345678.</summary>
        public BarclaycardSite()
        {
            Customers.Add(CardCustomer.Sample("barcli", "kartenpin8", "4711081512345678", "Barclaycard Visa"));
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "www.barclaycard.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string login, view, chbox, period, sentView;
            request.Session.TryGetValue("login", out login);
            request.Session.TryGetValue("view", out view);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            switch ("/" + request.Path)
            {
                case "/BCD/banking/kreditkartenkonto/transaktionen/transaktionsuebersicht.jsf":
                    request.Session["view"] = Guid.NewGuid().ToString("N");
                    return SiteResponse.Html("<html><body><form id='loginForm' method='post' action='/BCD/banking/kreditkartenkonto/uebersicht.jsf'>" +
                        "<input type='hidden' name='com.sun.faces.VIEW' value='" + request.Session["view"] + "'/><input name='j_username'/><input type='password' name='j_password'/>" +
                        "<input type='checkbox' name='loginForm:checkAgree' value='true'/><input type='submit' name='loginForm:j_id7' value='Anmelden'/></form></body></html>");
                case "/BCD/banking/kreditkartenkonto/uebersicht.jsf":
                    string user, password, agree;
                    request.Form.TryGetValue("j_username", out user);
                    request.Form.TryGetValue("j_password", out password);
                    request.Form.TryGetValue("loginForm:checkAgree", out agree);
                    request.Form.TryGetValue("com.sun.faces.VIEW", out sentView);
                    customer = view != null && sentView == view && agree == "true" ? Customers.FirstOrDefault(c => c.Login == user && c.Pin == password) : null;
                    if (customer == null)
                        return Error("Benutzername oder Passwort sind nicht korrekt.");
                    request.Session["login"] = customer.Login;
                    request.Session["card"] = "1";
                    StringBuilder list = new StringBuilder();
                    foreach (Card c in customer.Cards)
                        list.AppendFormat(German, "<div><table><tr><td><span>{0}</span></td><td><span>{1}</span></td><td><span>{2:N2} EUR</span></td><td><span>{3:N2} EUR</span></td><td><span>{1}</span></td></tr></table></div>",
                            c.Number, WebSiteServer.Escape(c.Name), 2000m + c.Balance, c.Balance);
                    return SiteResponse.Html("<table><tr><td>Ihre Karten</td></tr><tr><td>" + list + "</td></tr></table>" + Layout(request, customer, ""));
                case "/BCD/logout.jsf":
                    if (customer != null)
                        LogOuts++;
                    request.Session.Remove("login");
                    return SiteResponse.Html("<html><body>Sie haben sich abgemeldet.</body></html>");
                case Turnovers:
                    break;
                default:
                    return SiteResponse.NotFound();
            }
            if (customer == null)
                return Error("Ihre Sitzung ist abgelaufen.");
            if (request.Method != "POST")
                return SiteResponse.Html(Layout(request, customer, ""));
            request.Form.TryGetValue("com.sun.faces.VIEW", out sentView);
            if (sentView != view)
                return Error("Die Seite ist nicht mehr g&uuml;ltig.");
            request.Form.TryGetValue("transaktionForm:chbox", out chbox);
            int number;
            if (int.TryParse(chbox, out number))
            {
                if (number < 1 || number > customer.Cards.Count)
                    return Error("Die Karte ist unbekannt.");
                request.Session["card"] = chbox;
            }
            Card card = customer.Cards[int.Parse(request.Session["card"]) - 1];
            if (request.Form.TryGetValue("auswahlForm:auswahl", out period))
            {
                request.Session["period"] = period;
                if (!int.TryParse(chbox, out number))
                    return SiteResponse.Html(Layout(request, customer, ""));
                // the booked turnovers of the period (months back)
                StringBuilder csv = new StringBuilder("Barclaycard Umsaetze\r\nBetrag in:,EUR\r\nBuchungsdatum,Datum,Beschreibung,Karte,Status,Betrag\r\n");
                foreach (CardBooking b in card.Between(null, StatementDate).Where(b => b.ValueDate >= DateTime.Today.AddMonths(-int.Parse(period))))
                    csv.AppendFormat(German, "{0:dd.MM.yyyy},{1:dd.MM.yyyy},\"{2}\",{3}********{4},gebucht,\"{5:N2}\"\r\n",
                        b.ValueDate, b.Date, b.Text.Replace("\"", "\"\""), card.Number.Substring(0, 4), card.Number.Substring(12), b.Amount);
                return new SiteResponse { ContentType = "text/csv; charset=ISO-8859-1", Body = csv.ToString() };
            }
            if (chbox != "on")
                return SiteResponse.Html(Layout(request, customer, ""));
            StringBuilder pending = new StringBuilder();
            foreach (CardBooking b in card.Between(StatementDate.AddDays(1), null))
                pending.AppendFormat(German, "{0:dd.MM.yyyy} {1:dd.MM.yyyy} {2} {3:N2}\r\n", b.ValueDate, b.Date, WebSiteServer.Escape(b.Text), b.Amount);
            return SiteResponse.Html(Layout(request, customer, pending.Length > 0 ? "<textarea name='transaktionForm:vorgemerkt' readonly='readonly'>" + pending + "</textarea>"
                : "Keine vorgemerkten Ums&auml;tze. Bitte w&auml;hlen Sie einen anderen Betrachtungszeitraum."));
        }

        /// <summary>The page template: the turnover form around the head (holder, period selection), the cards, the log-out
        /// link, the balance of the current card, the CSV and HTML buttons and <paramref name="content"/>.</summary>
        private static string Layout(SiteRequest request, CardCustomer customer, string content)
        {
            Card current = customer.Cards[int.Parse(request.Session["card"]) - 1];
            StringBuilder cards = new StringBuilder();
            for (int i = 0; i < customer.Cards.Count; i++)
                cards.AppendFormat("<table><tr><td>Visa</td><td><table><tr><td><table><tr><td>Karte {0}</td></tr></table></td></tr></table></td>" +
                    "<td><table><tr><td>Ums&auml;tze</td><td><table><tr><td><form onClick='zeige({1});'></form></td></tr></table></td></tr></table></td></tr></table>", customer.Cards[i].Number, i + 1);
            string head = "<tr><td><table><tr><td><table><tr><td>Barclaycard</td><td><table><tr><td>Kreditkartenkonto</td></tr><tr><td>Rechnung an " + WebSiteServer.Escape(current.Name) +
                "</td></tr></table></td></tr></table></td><td><table><tr><td>Zeitraum</td><td><p><table><tr><td><table><tr><td>Abrechnungen</td></tr><tr><td></td><td></td><td>" +
                "<a href='#' onClick='auswahl(" + request.Session["card"] + ");'><span value='OK'>OK</span></a></td></tr></table></td></tr></table></p></td></tr></table></td></tr></table></td></tr>";
            string balance = string.Format(German, "<tr><td><table><tr><td><table><tr><td>Saldo</td></tr><tr><td><table><tr><td>Aktueller Saldo</td></tr>" +
                "<tr><td>{0:dd.MM.yyyy}</td><td><span>{1:N2} EUR</span></td></tr></table></td></tr></table></td></tr></table></td></tr>", DateTime.Today, current.Balance);
            string buttons = "<tr><td><table><tr><td><table><tr><td>CSV</td><td><table><img id='csvDownload' src='/BCD/img/csv.gif' alt='CSV'/></table></td></tr></table></td></tr></table></td>" +
                "<td><table><tr><td><table><tr><td></td><td></td><td><table><tr><td><table><img id='htmlAnsicht' src='" + Turnovers + "' alt='Umsatzanzeige'/></table></td></tr></table></td></tr></table></td></tr></table></td></tr>";
            return "<html><body><div><div><div><table><tr><td><table><tr><td>Men&uuml;</td><td><table><tr><td><form id='transaktionForm' method='post' action='" + Turnovers + "'>" +
                "<input type='hidden' name='com.sun.faces.VIEW' value='" + request.Session["view"] + "'/><input type='hidden' id='transaktionForm:chbox' name='transaktionForm:chbox' value=''/>" +
                "<table><tr><td><table>" + head + "<tr><td><div>" + cards + "</div></td><td></td><td><a href='/BCD/logout.jsf'>Abmelden</a></td></tr>" + balance + buttons +
                "<tr><td>" + content + "</td></tr></table></td></tr></table></form></td></tr></table></td></tr></table></td></tr></table></div></div></div></body></html>";
        }

        /// <summary>A page with the site's error message where the scraper looks for it.</summary>
        private static SiteResponse Error(string message)
        {
            return SiteResponse.Html("<html><body><div><div><div><table><tr><td><table><tr><td><table><tr><td><span>" + message +
                "</span></td></tr></table></td></tr></table></td></tr></table></div></div></div></body></html>");
        }
    }
}
