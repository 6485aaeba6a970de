// Stand-in for the card holders' online banking of meine2.quanelia.de (scraper PrivoRa, 049): log-in with contract
// number and PIN, the overview with each card's balance, a card's bookings (beside each card's bookings button), log-out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.WebSites
{
    public class PrivoRaSite : ISite
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public readonly List<CardCustomer> Customers = new List<CardCustomer>();
        public int LogOuts;

        /// <summary>A site with contract 12345678 (PIN 654321) and card 4711081512345678.</summary>
        public PrivoRaSite()
        {
            Customers.Add(CardCustomer.Sample("12345678", "654321", "4711081512345678", "Tagesgeld Kreditkarte"));
        }

        public IEnumerable<string> Hosts
        {
            get { return new[] { "meine2.quanelia.de" }; }
        }

        public SiteResponse Handle(SiteRequest request)
        {
            string login;
            request.Session.TryGetValue("login", out login);
            CardCustomer customer = Customers.FirstOrDefault(c => c.Login == login);
            switch (request.Path)
            {
                case "webbanking/login/veraenderbar":
                    return Page("<form id='loginform' method='post' action='/webbanking/login/verify'><input id='vertragsnummer' name='vertragsnummer'/>" +
                        "<input id='pinField' name='pin' type='password'/><input type='submit' name='login' value='Anmelden'/></form>");
                case "app/success":
                    string number, pin;
                    request.Form.TryGetValue("vertragsnummer", out number);
                    request.Form.TryGetValue("pin", out pin);
                    customer = Customers.FirstOrDefault(c => c.Login == number && c.Pin == pin);
                    if (customer == null)
                        return Page("<div class='fehler'>Vertragsnummer oder PIN falsch.</div>");
                    request.Session["login"] = customer.Login;
                    return Overview(customer);
                case "webbanking/umsaetze":
                    Card card = customer == null ? null : customer.Cards.FirstOrDefault(c => Short(c) == request.Query["karte"]);
                    if (card == null)
                        return Page("<div id='error'>Bitte melden Sie sich an.</div>");
                    StringBuilder rows = new StringBuilder();
                    decimal balance = card.Balance;
                    foreach (CardBooking b in card.Between(null, null))
                    {
                        rows.AppendFormat(German, "<tr><td>{0:dd.MM.yyyy}</td><td>{1:dd.MM.yyyy}</td><td>{2}</td><td></td><td></td><td>{3:N2} {4}</td><td>{5:N2} EUR</td></tr>",
                            b.ValueDate, b.Date, WebSiteServer.Escape(b.Text), b.Amount, b.Currency, balance);
                        balance -= b.Amount;
                    }
                    return Page(Buttons(customer) + "<table class='tabelleanzeige'><tbody>" + rows + "<tr id='footer'><td>Ende</td></tr></tbody></table>");
                case "webbanking/logout":
                    request.Session.Remove("login");
                    LogOuts++;
                    return SiteResponse.Html("<html><body>Abgemeldet</body></html>");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The button id of a card: its number's first and last four digits.</summary>
        private static string Short(Card card)
        {
            return card.Number.Substring(0, 4) + card.Number.Substring(card.Number.Length - 4);
        }

        private static SiteResponse Overview(CardCustomer customer)
        {
            StringBuilder body = new StringBuilder();
            foreach (Card card in customer.Cards)
                body.AppendFormat(German, "<div class='container_table_2'><div><div><div><div class='tabelle_ueberschrift'>Kontonummer: {0}\nKontokorrent-Nr.: {1}</div></div>" +
                    "<div></div><div><div class='anzeigenzahlenrot'>{2:N2} EUR</div></div>{3}</div></div></div>",
                    WebSiteServer.Escape(card.Name), card.Number, card.Balance, Button(card));
            return Page(body.ToString());
        }

        /// <summary>A card's bookings button, which every page of the signed-on customer carries for each card.</summary>
        private static string Button(Card card)
        {
            return "<input type='button' id='umsaetze_" + Short(card) + "' value='Ums&auml;tze' href='https://meine2.quanelia.de/webbanking/umsaetze?karte=" + Short(card) + "'/>";
        }

        private static string Buttons(CardCustomer customer)
        {
            return string.Concat(customer.Cards.Select(Button));
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><head><script src='https://meine2.quanelia.de/webbanking/logout'></script></head><body><div class='content'>" + body + "</div></body></html>");
        }
    }
}
