// Stand-in for the online banking of www.rabo-direkt.de (scraper RaboBankScraper, 139): log-in with user name and PIN,
// the overview with the customer's account (IBAN, balance), log-out.
using System.Collections.Generic;
using System.Globalization;

namespace Stubs.WebSites
{
    public class RaboBankSite : ISite
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public string Login = "rabokunde";
        public string Pin = "24680";
        public string Iban = "DE12300606010001234567";
        public string AccountName = "Tagesgeld Rabo";
        public decimal Balance = 1234.56m;
        public int LogOuts;

        public IEnumerable<string> Hosts
        {
            get { return new[] { "www.rabo-direkt.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            switch (request.Path)
            {
                case "rabo_login.jsp":
                    return Page("<form method='post' action='/gehen_button'><input name='INHALT_NUTZERKENNUNG' value=''/>" +
                        "<input id='pin' name='INHALT_PIN' type='password' value=''/><input type='submit' name='gehen_button' value='Weiter'/></form>");
                case "gehen_button":
                    string user, pin;
                    request.Form.TryGetValue("INHALT_NUTZERKENNUNG", out user);
                    request.Form.TryGetValue("INHALT_PIN", out pin);
                    if (user != Login || pin != Pin)
                        return Page("<p class='fehlermeldung'>Der eingegebene Nutzungscode und/oder die Geheimzahl (PIN) existiert nicht im Online-Banking.</p>");
                    request.Session["login"] = user;
                    return Page(string.Format(German, "<a class='logout' href='/logout.jsp'>Abmelden</a>" +
                        "<select id='kontoselect' name='konto'><option selected='selected' value='1'>{0}</option></select>" +
                        "<div class='row detail accountrow'><div class='column partner overview'>{1}</div><div id='numberNode0'>{2}</div>" +
                        "<div id='moneyField0'>{3:N2} EUR</div><div id='saldoField0'>{3:N2} EUR</div></div>",
                        Iban, WebSiteServer.Escape(AccountName), Iban, Balance));
                case "logout.jsp":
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
