// Stand-in for the broker service www.draratia-brokerservice.de (scraper dorteTia, 140): log-in with user ID and
// customer ID, the selected account, the accounts page (depot rows and the cash accounts with their balances), log-out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Stubs.WebSites
{
    public class DorteTiaSite : ISite
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public string User = "broker1";
        public string CustomerID = "K123456";
        public string Konto = "000001234567";
        /// <summary>Cash accounts: number, name, balance.</summary>
        public readonly List<Tuple<string, string, decimal>> CashAccounts = new List<Tuple<string, string, decimal>>
        {
            Tuple.Create("1234567001", "Verrechnungskonto", 2500.75m),
            Tuple.Create("1234567002", "Tagesgeld", -12.50m),
        };
        public int LogOuts;

        public IEnumerable<string> Hosts
        {
            get { return new[] { "www.draratia-brokerservice.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string login;
            request.Session.TryGetValue("login", out login);
            switch (request.Path)
            {
                case "":
                    return Page("<form method='post' action='/'><input type='hidden' name='__VIEWSTATE' value='1'/><input name='ctlLogin$user'/>" +
                        "<input name='ctlLogin$customerID' type='password'/><input type='submit' name='ctlLogin$LoginButton' value='Login'/></form>");
                case "ctlLogin$LoginButton":
                    string user, id;
                    request.Form.TryGetValue("ctlLogin$user", out user);
                    request.Form.TryGetValue("ctlLogin$customerID", out id);
                    if (user != User || id != CustomerID)
                        return Page("<section class='alert alert-error'><div>Die Anmeldedaten sind nicht korrekt.</div></section>");
                    request.Session["login"] = User;
                    return Main("<div id='ausgewaehltesKonto'>Konto-Nr: " + Konto + "</div>");
                case "st_konten.jsf":
                    if (login == null)
                        return Page("<div><span class='error-msg'>Bitte melden Sie sich an.</span></div>");
                    StringBuilder cash = new StringBuilder();
                    foreach (var account in CashAccounts)
                        cash.Append(Row(account.Item1, account.Item2, account.Item3));
                    return Main("<div id='depotuebersicht_konten'><div><div id='hauptbereich'><form><table><tbody>" +
                        Row(Konto.TrimStart('0'), "Depot", 10000m) + "</tbody><tfoot><tr><td><table><tbody>" + cash +
                        "</tbody></table></td></tr></tfoot></table></form></div></div></div>");
                case "dbbrokerservice/Logout.do":
                    request.Session.Remove("login");
                    LogOuts++;
                    return Page("Abgemeldet");
            }
            return SiteResponse.NotFound();
        }

        private static string Row(string number, string name, decimal balance)
        {
            return string.Format(German, "<tr><td></td><td><a>{0}</a></td><td></td><td>{1}</td><td></td><td><table><tbody><tr><td>{2:N2} EUR</td></tr></tbody></table></td></tr>",
                number, WebSiteServer.Escape(name), balance);
        }

        private static SiteResponse Main(string body)
        {
            return Page("<div id='main'><div id='densomain'><div id='navi'></div>" + body + "</div></div>");
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }
}
