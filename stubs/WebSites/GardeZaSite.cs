// Stand-in for the GardeZa online banking (online.banking.example, scraper GardeZa, 048): sign-on with customer ID and
// PIN, the overview with the cash accounts, the posted transactions of the accounts, sign-off.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class GardeZaSite : ISite
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public int LogOuts;

        /// <summary>A bank with customer 4711 (PIN 12345), owner Erika Mustermann, giro account 12345678.</summary>
        public GardeZaSite()
        {
            Customers.Add(CardCustomer.Sample("4711", "12345", "12345678", "Erika Mustermann"));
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
                    Card account = customer.Cards[0];
                    return Page("<fieldset id='CASH_ACCTS'><table class='ListTable'><tbody><tr><td>" + WebSiteServer.Escape(account.Name) +
                        "</td><td>GIRO " + account.Number + "</td></tr></tbody></table></fieldset>" +
                        "<fieldset id='LIST5'><ul><li><a href='transactions'>Transactions</a></li></ul></fieldset>" + Links());
                case "signoff":
                    request.Session.Remove("login");
                    LogOuts++;
                    return Page("Signed off");
            }
            if (customer == null)
                return Page("<p class='error'>Your session has expired.</p>");
            switch (request.Path)
            {
                case "transactions":
                    Card account = customer.Cards[0];
                    StringBuilder rows = new StringBuilder();
                    foreach (CardBooking b in account.Between(DateTime.Today.AddDays(-30), null))
                        rows.AppendFormat(German, "<tr><td>Posted:&amp;nbsp;&amp;#40;GIRO&amp;#32;{0}&amp;#41;</td><td>{1:dd.MM.yyyy} 09:30</td>" +
                            "<td>{2:N2}&amp;nbsp;EUR</td></tr>", account.Number, b.Date, b.Amount);
                    return Page("<form name='TRANSACTION_SEARCH_RESULTS'><table class='ListTable'><tbody>" + rows + "</tbody></table>" +
                        Links() + "</form>");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The page's link list: its second entry (next page) is no link here, the fourth signs off.</summary>
        private static string Links()
        {
            return "<fieldset id='LINKS'><ul><li>Home</li><li>Next</li><li>Help</li><li><a href='signoff'>Sign off</a></li></ul></fieldset>";
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }
}
