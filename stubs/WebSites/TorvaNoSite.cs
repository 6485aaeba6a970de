// Stand-in for the card member site of global.americanexpress.com and its services www76 and functions (scraper TorvaNo,
// 002): log-in with user ID and password, the account summary with its cards as compact JSON (maps written as
// ["^ ", key, value, ...]), a card's balance as JSON, the statement search (authorised by the tokens the site hands
// out) answering with the bookings of a period as CSV, log-off.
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
            get { return new[] { "global.americanexpress.com", "www76.americanexpress.com", "functions.americanexpress.com" }; }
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
                case "ReportsAndDataWeb.v1/reportsAndDataWeb/getAccountBalance":
                    if (customer == null)
                        return SiteResponse.Json("{}");
                    request.Session["authz"] = Guid.NewGuid().ToString("N");
                    return SiteResponse.Json("{\"gnaAuthz\":{\"gnaAccountAuth\":[{},{\"Data\":[{},{},{\"Data\":\"https://global.americanexpress.com/myca/intl/estatement/emea/statement.do?request_type=search\",\"token\":\"" +
                        request.Session["authz"] + "\"}]}]}}");
                case "myca/intl/estatement/emea/statement.do":
                    string authz;
                    request.Session.TryGetValue("authz", out authz);
                    Card card = customer == null || authz == null || request.Query["gnaAuthz_token"] != authz ? null :
                        customer.Cards.FirstOrDefault(c => "TOKEN" + (customer.Cards.IndexOf(c) + 1).ToString("D6") == request.Query["account_token"]);
                    if (card == null)
                        return Page("<div class=\"error\">Keine Berechtigung f&uuml;r dieses Konto.</div>");
                    string last = card.Number.Substring(card.Number.Length - 5);
                    return Page("<form id='rule_form' action='https://global.americanexpress.com/myca/intl/estatement/emea/searchcc.do' method='post'>" +
                        "<input type='hidden' name='Face' value='de_DE'/><select id='cc_type'><option name='cardKey' value='" + last + "'>Karte " + last + "</option></select></form>");
                case "myca/intl/estatement/emea/searchcc.do":
                    return Statement(customer, request);
                case "myca/logon/emea/action/Logoff":
                    request.Session.Remove("login");
                    LogOffs++;
                    return Page("Abgemeldet");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The bookings of the card and period asked for, as CSV lines "date,posting date,,amount(+ charge, - credit),text,category,reference".</summary>
        private static SiteResponse Statement(CardCustomer customer, SiteRequest request)
        {
            string key, period;
            request.Form.TryGetValue("cardKey", out key);
            request.Form.TryGetValue("accPeriod", out period);
            Card card = customer == null || key == null ? null : customer.Cards.FirstOrDefault(c => c.Number.EndsWith(key, StringComparison.Ordinal));
            string[] dates = (period ?? "").Split('-');
            DateTime from, to;
            if (card == null || dates.Length != 2 || !DateTime.TryParseExact(dates[0], "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out from) ||
                !DateTime.TryParseExact(dates[1], "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out to))
                return Page("<form name='search_cc_exception'>AktuellFehlende Informationen</form>");
            StringBuilder csv = new StringBuilder("Datum,Buchungsdatum,,Betrag,Beschreibung,Kategorie,Referenz\r\n");
            int reference = 1;
            foreach (CardBooking b in card.Between(from, to))
                csv.AppendFormat(CultureInfo.GetCultureInfo("de-DE"), "{0:dd'/'MM'/'yy},{1:dd'/'MM'/'yy},,{2:0.00}{3},{4},Einkauf,REF{5}\r\n",
                    b.Date, b.ValueDate, Math.Abs(b.Amount), b.Amount < 0 ? "+" : "-", b.Text, reference++);
            return new SiteResponse { ContentType = "text/csv; charset=utf-8", Body = csv.ToString() };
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
