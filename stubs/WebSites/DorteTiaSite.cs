// Stand-in for the broker service www.draratia-brokerservice.de (scraper dorteTia, 140): log-in with user ID and
// customer ID, the selected account, the accounts page (depot rows and the cash accounts with their balances), log-out;
// the SEPA transfer from a cash account to a registered recipient (sender, recipient and amount, purpose, then the
// summary with a challenge that the confirmation sends back with the TAN), which moves the balance and adds a booking.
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
        /// <summary>Bookings of the cash account 1234567001: date, booking text, purpose, amount.</summary>
        public readonly List<Tuple<DateTime, string, string, decimal>> Bookings = new List<Tuple<DateTime, string, string, decimal>>
        {
            Tuple.Create(DateTime.Today.AddDays(-3), "Kauf", "Wertpapierkauf 4711", -1200.00m),
            Tuple.Create(DateTime.Today.AddDays(-10), "Dividende", "Ertrag Fonds 0815", 45.10m),
            Tuple.Create(DateTime.Today.AddDays(-60), "Gutschrift", "Einzahlung", 3000.00m),
        };
        /// <summary>The recipients a transfer may go to (IBAN).</summary>
        public readonly List<string> Recipients = new List<string> { "DE89370400440532013000" };
        /// <summary>The text of an empty first recipient option (a placeholder); none if null.</summary>
        public string RecipientPlaceholder;
        /// <summary>The TAN that confirms a transfer.</summary>
        public string Tan = "123456";
        public int LogOuts;

        private const string SenderField = "ueberweisung:ctlupkontokorrentform7:ctlseldepotauswahlform7_hiddenSelect";
        private const string RecipientField = "ueberweisung:ctlempfaengerformMuelleinblenden:ctlseldepotauswahlempfaengerformMueleinblenden_hiddenSelect";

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
                        "</tbody></table></td></tr></tfoot></table></form></div></div></div>" +
                        "<div id='Produktdetails_" + Konto.TrimStart('0') + "'><div class='produktdetails-action'><a class='anlage-bestand' href='/depot.jsf'>Bestand</a></div></div>");
                case "depot.jsf":
                    return Page(login == null ? "<div><span class='error-msg'>Bitte melden Sie sich an.</span></div>" : "<a id='tabelle' href='/bestand.jsf'>Tabelle</a>");
                case "bestand.jsf":
                    if (login == null)
                        return Page("<div><span class='error-msg'>Bitte melden Sie sich an.</span></div>");
                    // positions: name, ISIN, market value, quantity, blocked, price, cost price
                    return Page("<form><div></div><div><table><tbody>" +
                        "<tr><td>Fonds Welt</td><td>DE0001234567</td><td>6.000,00 EUR</td><td>40 Stk</td><td></td><td>150,00 EUR</td><td>5.200,00 EUR</td></tr>" +
                        "<tr><td>Anleihe 2030</td><td>DE0007654321</td><td>4.000,00 EUR</td><td>4000 Stk</td><td>1000</td><td>100,00 EUR</td><td>3.900,00 EUR</td></tr>" +
                        "</tbody></table></div><div id='produktdetails'><dl><dd data-bind='zeitpunktAenderung'>" + DateTime.Today.ToString("dd.MM.yyyy", German) + "</dd></dl></div>" +
                        "<span id='HauptPortfolio_summeGesamtDepotBewertung'>10.000,00 EUR</span></form>");
                case "ctlKontoauswahlKontoumsaetze$j_idt145":
                    string number, from, to;
                    request.Form.TryGetValue("ctlKontoauswahlKontoumsaetze:ctlFilteredComboBoxKontoauswahlKontoumsaetze_hiddenSelect", out number);
                    request.Form.TryGetValue("ctlKontoauswahlKontoumsaetze$ctlDatepickerDatumVon2$j_idt19", out from);
                    request.Form.TryGetValue("ctlKontoauswahlKontoumsaetze$ctlDatepickerDatumBis2$j_idt19", out to);
                    if (login == null || number != CashAccounts[0].Item1)
                        return Page("<div><span class='error-msg'>Konto nicht gefunden.</span></div>");
                    request.Session["von"] = from;
                    request.Session["bis"] = to;
                    return Main("<form id='ctlKontoauswahlKontoumsaetze'><div><div id='hauptbereich'><div class='outlinenavi'><div id='export'>" +
                        "<a href='/export.csv'>CSV</a></div></div></div></div></form>");
                case "export.csv":
                    string von, bis;
                    if (login == null || !request.Session.TryGetValue("von", out von) || !request.Session.TryGetValue("bis", out bis))
                        return Page("<div><span class='error-msg'>Bitte melden Sie sich an.</span></div>");
                    DateTime start = DateTime.ParseExact(von, "dd.MM.yyyy", German), end = DateTime.ParseExact(bis, "dd.MM.yyyy", German);
                    // rows end with "|"; a header, three lines about the export, the bookings, then the old balance (the
                    // balance before the bookings from the start on)
                    StringBuilder csv = new StringBuilder("Valuta;Buchungstag;Buchungstext;Verwendungszweck;Betrag;Waehrung|");
                    csv.Append("Konto;" + CashAccounts[0].Item1 + "|Zeitraum;" + von + " - " + bis + "|Export;Umsaetze|");
                    decimal oldBalance = CashAccounts[0].Item3;
                    foreach (var b in Bookings)
                    {
                        if (b.Item1 >= start)
                            oldBalance -= b.Item4;
                        if (b.Item1 < start || b.Item1 > end)
                            continue;
                        csv.AppendFormat(German, "{0:dd.MM.yyyy};{0:dd.MM.yyyy};{1};{2};{3:N2};EUR|", b.Item1, b.Item2, b.Item3, b.Item4);
                    }
                    csv.AppendFormat(German, "Alter Kontostand:;{0:N2} EUR|", oldBalance);
                    return new SiteResponse { ContentType = "text/csv", Body = csv.ToString() };
                case "dbbrokerservice/kontouebersicht.do":
                    if (login == null)
                        return Page("<div><span class='error-msg'>Bitte melden Sie sich an.</span></div>");
                    return Transfer(request);
                case "dbbrokerservice/Logout.do":
                    request.Session.Remove("login");
                    LogOuts++;
                    return Page("Abgemeldet");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The transfer form (re-drawn with what was posted), the summary with its challenge once the purpose
        /// is given, and the booking when the confirmation sends the challenge back with the TAN.</summary>
        private SiteResponse Transfer(SiteRequest request)
        {
            string sender, recipient, amountText, purpose1, purpose2, security, challenge, challengeId;
            request.Form.TryGetValue(SenderField, out sender);
            request.Form.TryGetValue(RecipientField, out recipient);
            request.Form.TryGetValue("betragsfeld", out amountText);
            request.Form.TryGetValue("dbuvz01", out purpose1);
            request.Form.TryGetValue("dbuvz02", out purpose2);
            request.Form.TryGetValue("sicherheitsdaten", out security);
            request.Form.TryGetValue("challengeId", out challengeId);
            int account = CashAccounts.FindIndex(a => a.Item1 == sender);
            decimal amount = 0;
            bool hasAmount = !string.IsNullOrEmpty(amountText) && decimal.TryParse(amountText.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
            string summary = "";
            if (request.Method == "POST" && (account < 0 || !string.IsNullOrEmpty(recipient) && !Recipients.Contains(recipient)))
                summary = "<ol><li><span>Eingabe ungültig: Konto nicht gefunden.</span></li></ol>";
            else if (!string.IsNullOrEmpty(security) && request.Session.TryGetValue("challenge", out challenge))
            {
                request.Session.Remove("challenge");
                if (challengeId != challenge || security != Tan || !hasAmount)
                    return Main("<span class='error-msg'>Die Überweisung wurde abgelehnt.</span>");
                var from = CashAccounts[account];
                CashAccounts[account] = Tuple.Create(from.Item1, from.Item2, from.Item3 - amount);
                if (account == 0)
                    Bookings.Add(Tuple.Create(DateTime.Today, "Überweisung", (purpose1 + purpose2).Trim(), -amount));
                return Main("<div class='erfolg'>Ihre Überweisung wurde erfolgreich ausgeführt</div>");
            }
            else if (hasAmount && !string.IsNullOrEmpty(purpose1))
            {
                if (amount <= 0 || amount > CashAccounts[account].Item3)
                    summary = "<ol><li><span>Eingabe ungültig: Der Betrag übersteigt den Kontostand.</span></li></ol>";
                else if (!Recipients.Contains(recipient))
                    summary = "<ol><li><span>Eingabe ungültig: Kein Empfänger gewählt.</span></li></ol>";
                else
                {
                    challenge = new Random().Next(100000, 999999).ToString(CultureInfo.InvariantCulture);
                    request.Session["challenge"] = challenge;
                    summary = "<input type='hidden' name='challengeId' value='" + challenge + "'/><fieldset><dl><dd><div><div class='verifikation'>" +
                        "<label class='iconhilfe'>Hilfe</label><div class='veriflowbox'><span>TAN</span><span><input type='password' name='tan' value=''/></span></div></div></div></dd></dl></fieldset>";
                }
            }
            StringBuilder senders = new StringBuilder(), senderItems = new StringBuilder(), recipients = new StringBuilder(), recipientItems = new StringBuilder();
            foreach (var a in CashAccounts)
            {
                senders.AppendFormat("<option value='{0}'{1}>{0}</option>", a.Item1, a.Item1 == sender ? " selected='selected'" : "");
                senderItems.AppendFormat("<li value='{0}'>{1}</li>", a.Item1, WebSiteServer.Escape(a.Item2));
            }
            if (RecipientPlaceholder != null)
            {
                recipients.AppendFormat("<option value=''>{0}</option>", WebSiteServer.Escape(RecipientPlaceholder));
                recipientItems.AppendFormat("<li value=''>{0}</li>", WebSiteServer.Escape(RecipientPlaceholder));
            }
            foreach (string iban in Recipients)
            {
                recipients.AppendFormat("<option value='{0}'{1}>{0}</option>", iban, iban == recipient ? " selected='selected'" : "");
                recipientItems.AppendFormat("<li value='{0}'>{0}</li>", iban);
            }
            string navi = "<form id='ueberweisung' method='post' action='/dbbrokerservice/kontouebersicht.do?event=ueberweisung'><div class='inlinenavi'><div class='auswahlklappmenu_outer'><ul>" +
                "<li class='auswahlklappmenu_leftknopf' onclick=\"submit('ueberweisung:konto')\">Konto</li><li class='auswahlklappmenu_rightknopf' onclick=\"submit('ueberweisung:empfaenger')\">Empfänger</li>" +
                "<li id='auswahlklappmenu_ursprungskonto'><ul class='auswahlklappmenu_ausgeklappt'><select name='" + SenderField + "'>" + senders + "</select><ul>" + senderItems + "</ul>" +
                "<select name='" + RecipientField + "'>" + recipients + "</select><span class='sicherheitsdaten'><input name='sicherheitsdaten' value=''/></span></ul></li>" +
                "<li id='auswahlklappmenu_ziel'><ul class='auswahlklappmenu_ausgeklappt'>" + recipientItems + "</ul></li></ul></div></div>" +
                "<div id='verwendungszweckzeile1'><div class='EingabeVerwendungszweck'><ul><li class='auswahlklappmenu_button' onclick=\"submit('ueberweisung:zweck')\">Weiter</li></ul></div></div></form>" +
                "<div id='verwendungszweck'><span id='verwendungszweck_1'><input id='verwendungszweck_dbuvz01' name='dbuvz01' value='" + WebSiteServer.Escape(purpose1) + "'/></span>" +
                "<span id='verwendungszweck_2'><input id='verwendungszweck_dbuvz02' name='dbuvz02' value='" + WebSiteServer.Escape(purpose2) + "'/></span></div>";
            return Main("<div id='epaginhalt'><div id='wrapper'><div id='kopfdetail'><div></div><div><div id='kopfdetaildepots'><div id='EingabeBetrag'><div id='Betrag'>" +
                "<input id='betragsfeld' name='betragsfeld' value='" + WebSiteServer.Escape(amountText) + "'/></div></div></div></div></div></div></div>" +
                "<form id='ueberweisung_summary' method='post' action='/dbbrokerservice/kontouebersicht.do?event=ueberweisung'>" + summary + "</form>", navi);
        }

        private static string Row(string number, string name, decimal balance)
        {
            return string.Format(German, "<tr><td></td><td><a>{0}</a></td><td></td><td>{1}</td><td></td><td><table><tbody><tr><td>{2:N2} EUR</td></tr></tbody></table></td></tr>",
                number, WebSiteServer.Escape(name), balance);
        }

        private static SiteResponse Main(string body, string navi = "")
        {
            return Page("<div id='main'><div id='densomain'><div id='navi'>" + navi + "</div>" + body + "</div></div>");
        }

        private static SiteResponse Page(string body)
        {
            return SiteResponse.Html("<html><body>" + body + "</body></html>");
        }
    }
}
