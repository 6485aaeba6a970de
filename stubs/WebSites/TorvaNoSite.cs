// Stand-in for the card member site of global.americanexpress.com and its balance service www76 (scraper TorvaNo,
// 002): log-in with user ID and password, the account summary with its cards as compact JSON (maps written as
// ["^ ", key, value, ...]), a card's balance as JSON, log-off.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class TorvaNoSite : ISite
    {
        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public int LogOffs;

        /// <summary>A site with user elvikunde (password 12345678) and card account 1234567890123.</summary>
        public TorvaNoSite()
        {
            Customers.Add(CardCustomer.Sample("elvikunde", "12345678", "1234567890123", "Elvibex Gold Card"));
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "global.americanexpress.com", "www76.americanexpress.com" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string login;
            request.Session.TryGetValue("login", out login);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            switch (request.Path)
            {
                case "myca/acctsumm/emea/acctSumm.do":
                    return Page("<form id='login' action='https://global.americanexpress.com/myca/logon/emea/action/Logon' method='post'>" +
                        string.Concat(new[] { "linkbox", "oldestGoToURL", "noTimeout", "DEST", "REMEMBERME", "Face", "clientData", "deviceId" }.Select(n => "<input id='" + n + "' name='" + n + "'/>")) +
                        "<input name='UserID'/><input name='Password' type='password'/></form>" +
                        "<select id='id21' name='country'><option value='de'>Deutschland</option><option value='at'>&Ouml;sterreich</option></select><form id='forms[0]'></form>");
                case "myca/logon/emea/action/Logon":
                    string user, password;
                    request.Form.TryGetValue("UserID", out user);
                    request.Form.TryGetValue("Password", out password);
                    customer = Customers.FirstOrDefault(c => c.Login == user && c.Pin == password);
                    if (customer == null)
                        return Page("<div class=\"error\">Benutzer-ID oder Passwort ist nicht korrekt.</div>");
                    request.Session["login"] = customer.Login;
                    return Summary(customer);
                case "reportsandlib/data/json":
                    if (customer == null)
                        return SiteResponse.Json("[]");
                    return SiteResponse.Json(string.Format(CultureInfo.GetCultureInfo("de-DE"), "[{{\"treasuryBalance\":\"{0:0.00}\"}}]", -customer.Cards[0].Balance));
                case "myca/logon/emea/action/Logoff":
                    request.Session.Remove("login");
                    LogOffs++;
                    return Page("Abgemeldet");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The account summary: the billing data of the cards as compact JSON in the page.</summary>
        private static SiteResponse Summary(CardCustomer customer)
        {
            StringBuilder keys = new StringBuilder(), balance = new StringBuilder("[\"^ \"");
            int index = 0;
            foreach (Card card in customer.Cards)
            {
                string key = "account" + index++;
                keys.Append(keys.Length == 0 ? "" : ",").Append('"').Append(key).Append('"');
                balance.AppendFormat(",\"{0}\",[\"^ \",\"BasicCard\",[\"^ \",\"cardAccountKey\",\"{1}\",\"cardLongTitle\",\"{2}\",\"newCardAcctKey\",\"Y{3}\"],\"accountToken\",\"TOKEN{4}\"]",
                    key, card.Number, card.Name, card.Number.PadLeft(15, '0'), index.ToString("D6"));
            }
            balance.Append(']');
            string data = "[\"accountGroupList\",[\"Items\",[\"Data\",[\"Items\",[\"accountDetail\",[" + keys + "],\"balance\"," + balance + "]]]]]";
            return Page("<script id='gna-billing-data'>var billing = " + data + ";</script>");
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }
}
