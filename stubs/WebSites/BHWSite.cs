// Stand-in for the BHW building-society web banking (bhw.iibserval.net, scraper BHWScraper, 008): log-in with user ID
// and PIN in two steps, the administration page, the contract list with balances, a contract's bookings and its data
// (terms, balance, the interest of the year's closing), log-out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Stubs.WebSites
{
    public class BHWSite : ISite
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");
        private const string UserPage = "pisa-dda/login;jsessionid=";

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public int LogOuts;
        /// <summary>The contract's terms: its start, its end and its interest rate (percent a year).</summary>
        public DateTime Start = new DateTime(2015, 3, 1);
        public DateTime End = new DateTime(2035, 3, 1);
        public decimal Rate = 1.5m;

        /// <summary>A customer 1234567 (PIN 24680) with the building-society contract DE12250100300012345678.</summary>
        public BHWSite()
        {
            Customers.Add(CardCustomer.Sample("1234567", "24680", "DE12250100300012345678", "Bausparvertrag"));
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "bhw.iibserval.net" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string login;
            request.Session.TryGetValue("login", out login);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            switch (request.Path)
            {
                case "webbanking/login":
                    return Page("<form action='login' method='post'><input name='uid'/><input name='tid' type='password'/>" +
                        "<input type='submit' name='Weiter' value='Weiter'/></form>");
                case "webbanking/Weiter":
                    string uid, tid;
                    request.Form.TryGetValue("uid", out uid);
                    request.Form.TryGetValue("tid", out tid);
                    customer = Customers.FirstOrDefault(c => c.Login == uid && c.Pin == tid);
                    if (customer != null)
                        request.Session["login"] = customer.Login;
                    return Page("<form action='start' method='post'><input type='hidden' name='step' value='2'/></form>");
                case "webbanking/start":
                    if (customer == null)
                        return Page("<div id='banking'><table><tr><td>Anmeldung</td></tr></table><table><tr><td>Benutzerkennung oder PIN falsch.</td></tr></table></div>");
                    return Page("<a title='Administration' href='admin'>Administration</a>");
            }
            if (customer == null)
                return Page("<div id='banking'><table></table><table><tr><td>Sitzung abgelaufen.</td></tr></table></div>");
            if (request.Path == "webbanking/admin")
                return Page("<a href='/" + UserPage + "1'>Benutzer</a>");
            if (request.Path == UserPage + "1")
            {
                Card contract = customer.Cards[0];
                return Page(string.Format(German, "<a href='/{0}2'>Abmelden</a><div id='banking'><table><tbody><tr><td><form action='konto'><table><tbody><tr>" +
                    "<a href='saldo'>{1}</a><a number='2' href='vertrag'>Vertragsdaten</a><a><span><i>{2}</i><i>Inhaber: {3:N2} EUR</i></span></a>" +
                    "<a><i>Details</i><i number='1'>laden</i></a><span>Vertrag</span><span>{2}</span></tr></tbody></table></form></td></tr></tbody></table>" +
                    "<table><tr><td>Kontonummer: {4} Anrede: Frau</td></tr></table></div>",
                    UserPage, contract.Number, WebSiteServer.Escape(contract.Name), contract.Balance, customer.Login));
            }
            if (request.Path == "pisa-dda/1")
            {
                string rows = string.Concat(customer.Cards[0].Between(null, null).Select(b => string.Format(German,
                    "<tr><td>{0}</td><td><i>{1:dd.MM.yyyy}</i></td><span>Valuta</span><span>{2:dd.MM.yyyy}</span><td>Buchung</td><td>Kategorie</td>" +
                    "<td><i>Text</i><i>{3}</i></td><td><i>Betrag</i><i>{4:N2} EUR</i></td></tr>", "", b.Date, b.ValueDate, WebSiteServer.Escape(b.Text), b.Amount)));
                return Page("<div id='banking'><table><tbody><tr><td><form action='konto'><table><tbody>" + rows +
                    "</tbody></table></form></td></tr></tbody></table></div>");
            }
            if (request.Path == "pisa-dda/2")
            {
                Card contract = customer.Cards[0];
                return Page(string.Format(German, "<div id='banking'><table><tbody><tr><td>{0:dd.MM.yyyy}</td><td>Buchungstext {1}</td><td><div>{2}</div></td>" +
                    "<td><div>{3:dd.MM.yyyy}</div></td><td><div>{4:N2} %</div></td></tr><tr><td>Guthaben</td><td>{5:N2} EUR</td></tr>" +
                    "<tr><td>Abschlusszinsen</td><td>{6:N2} EUR</td></tr></tbody></table><table><tr><td>{1} {2} Anrede: Frau</td></tr></table></div>",
                    Start, WebSiteServer.Escape(contract.Name), contract.Number, End, Rate, contract.Balance, Math.Round(contract.Balance * Rate / 100, 2)));
            }
            if (request.Path == UserPage + "2")
            {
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
