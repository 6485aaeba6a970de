// Stand-in for the online banking of www.rabo-direkt.de (scraper RaboBankScraper, 139): log-in with user name and PIN,
// the overview with the customer's accounts (IBAN, balance), log-out; on meine.rabo-direkt.de the statement (period
// form, the bookings of the period as the tab-separated export) and the SEPA transfer from the account (chosen on the
// transfer page, which may list a depot above it) to the reference account with a TAN of the customer's TAN list,
// which moves the balance and adds a booking.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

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
        /// <summary>Further accounts the overview lists below the first: IBAN, name, balance.</summary>
        public readonly List<Tuple<string, string, decimal>> MoreAccounts = new List<Tuple<string, string, decimal>>();
        /// <summary>A securities account the transfer page lists above the account (its number), if any.</summary>
        public string Depot;
        /// <summary>The only account a transfer may go to (the customer's reference account).</summary>
        public string ReferenceIban = "DE89370400440532013000";
        /// <summary>The customer's TAN list; a transfer asks for the first unused one by its number.</summary>
        public List<string> Tans = new List<string> { "471100", "815200", "369300" };
        public int UsedTans;
        /// <summary>Bookings: date, booking text, name, purpose, amount.</summary>
        public readonly List<Tuple<DateTime, string, string, string, decimal>> Bookings = new List<Tuple<DateTime, string, string, string, decimal>>
        {
            Tuple.Create(DateTime.Today.AddDays(-5), "Gutschrift", "Max Muster", "Sparrate", 200.00m),
            Tuple.Create(DateTime.Today.AddDays(-2), "Zinsen", "Rabo", "Zinsgutschrift", 1.23m),
            Tuple.Create(DateTime.Today.AddDays(-60), "Gutschrift", "Max Muster", "Einzahlung", 1000.00m),
        };
        public int LogOuts;

        public IEnumerable<string> Hosts
        {
            get { return new[] { "www.rabo-direkt.de", "meine.rabo-direkt.de" }; }
        }

        private string BankCode { get { return Iban.Substring(4, 8); } }
        private string Account { get { return Iban.Substring(12); } }

        /// <summary>An account's row of the overview: its index, name, IBAN and balance.</summary>
        private const string AccountRow = "<div class='row detail accountrow'><div class='column partner overview'>{1}</div><div id='numberNode{0}'>{2}</div>" +
            "<div id='moneyField{0}'>{3:N2} EUR</div><div id='saldoField{0}'>{3:N2} EUR</div></div>";

        public SiteResponse Handle(SiteRequest request)
        {
            switch (request.Path)
            {
                case "rabo_login.jsp":
                    return Page(request, "<form method='post' action='/gehen_button'><input name='INHALT_NUTZERKENNUNG' value=''/>" +
                        "<input id='pin' name='INHALT_PIN' type='password' value=''/><input type='submit' name='gehen_button' value='Weiter'/></form>");
                case "gehen_button":
                    string user, pin;
                    request.Form.TryGetValue("INHALT_NUTZERKENNUNG", out user);
                    request.Form.TryGetValue("INHALT_PIN", out pin);
                    if (user != Login || pin != Pin)
                        return Page(request, "<p class='fehlermeldung'>Der eingegebene Nutzungscode und/oder die Geheimzahl (PIN) existiert nicht im Online-Banking.</p>");
                    request.Session["login"] = user;
                    request.Session["token"] = Guid.NewGuid().ToString("N");
                    StringBuilder rows = new StringBuilder(string.Format("<select id='kontoselect' name='konto'><option selected='selected' value='1'>{0}</option></select>", Iban));
                    rows.AppendFormat(German, AccountRow, 0, WebSiteServer.Escape(AccountName), Iban, Balance);
                    for (int i = 0; i < MoreAccounts.Count; i++)
                        rows.AppendFormat(German, AccountRow, i + 1, WebSiteServer.Escape(MoreAccounts[i].Item2), MoreAccounts[i].Item1, MoreAccounts[i].Item3);
                    return Page(request, rows.ToString());
                case "banking.jsp":
                case "meine_zahlungen_ausbuchung.jsp":
                case "meine_zahlungen.jsp":
                    string token;
                    if (!request.Session.ContainsKey("login") || !request.Session.TryGetValue("token", out token))
                        return Page(request, "<p class='fehlermeldung'>Der eingegebene Nutzungscode und/oder die Geheimzahl (PIN) existiert nicht im Online-Banking.</p>");
                    string knoten;
                    request.Query.TryGetValue("knoten", out knoten);
                    return request.Path == "banking.jsp" ? Banking(request, knoten, token) : Transfer(request, knoten);
                case "logout.jsp":
                    request.Session.Remove("login");
                    LogOuts++;
                    return Page(request, "Abgemeldet");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The statement: the start page (account, period form, transfer entry), the account's period form, the
        /// period's overview with the balance, and its bookings as the tab-separated export.</summary>
        private SiteResponse Banking(SiteRequest request, string knoten, string token)
        {
            string value;
            switch (knoten)
            {
                case null:
                    if (!request.Query.TryGetValue("sec_token_value", out value) || value != token)
                        return Page(request, "<span id='errormessage'>Sitzung abgelaufen.</span>");
                    return Page(request, AccountSelect(Iban) +
                        "<form id='zeitraumAuswahl' method='post' action='banking.jsp?knoten=zeitraum'><input type='radio' id='selectedZeitraum' name='selectedZeitraum' value='ZRALLE'/>" +
                        "<input type='radio' id='zeitraum' name='zeitraum' value='ZRALLE'/><input type='submit' id='gehen_button' name='gehen_button' value='Weiter'/></form>" +
                        "<form id='formKONTOAUSWAHL' method='post' action='meine_zahlungen.jsp?knoten=maskeEU'></form>");
                case "zeitraum":
                    if (!request.Form.TryGetValue("zeitraum", out value) || value != "ZRVON")
                        return Page(request, "<span id='errormessage'>Bitte wählen Sie einen Zeitraum.</span>");
                    return Page(request, "<div id='verfuegungauswahl'><div data-node='banking.jsp?knoten=umsaetze&amp;zeitraum=ZRVON'>Umsätze</div></div>");
                case "umsaetze":
                    return Page(request, "<form id='formCONTENT' method='post' action='banking.jsp?knoten=umsaetzeAnzeigen'>" +
                        AccountSelect(BankCode + Account) + "<input id='umsaetzeAb' name='umsaetzeAb' value=''/><input id='umsaetzeBis' name='umsaetzeBis' value='" + DateTime.Today.ToString("dd.MM.yyyy", German) + "'/>" +
                        "<input type='submit' id='gehen_button' name='gehen_button' value='Anzeigen'/></form>");
                case "umsaetzeAnzeigen":
                    string ab, bis;
                    DateTime from, to;
                    if (!request.Form.TryGetValue("konto", out value) || value != BankCode + Account)
                        return Page(request, "<span id='errormessage'>Konto nicht gefunden.</span>");
                    if (!request.Form.TryGetValue("umsaetzeAb", out ab) || !DateTime.TryParseExact(ab, "dd.MM.yyyy", German, DateTimeStyles.None, out from) ||
                        !request.Form.TryGetValue("umsaetzeBis", out bis) || !DateTime.TryParseExact(bis, "dd.MM.yyyy", German, DateTimeStyles.None, out to))
                        return Page(request, "<span id='errormessage'>Bitte geben Sie den Zeitraum an.</span>");
                    request.Session["ab"] = ab;
                    request.Session["bis"] = bis;
                    return Page(request, AccountSelect(Iban) + string.Format(German,
                        "<div class='column last'><span>Kontostand {0} EUR {1:N2}{2}</span></div><a id='kontoauszug_mt940_download' href='#'>Export</a>",
                        Account, Math.Abs(Balance), Balance < 0 ? "D" : "C"));
                case "ExportKontoauszug_Kontobewegungen":
                    if (!request.Session.TryGetValue("ab", out value))
                        return Page(request, "<span id='errormessage'>Bitte wählen Sie einen Zeitraum.</span>");
                    from = DateTime.ParseExact(value, "dd.MM.yyyy", German);
                    to = DateTime.ParseExact(request.Session["bis"], "dd.MM.yyyy", German);
                    StringBuilder export = new StringBuilder("Nr\tBuchungstag\tValuta\tBuchungstext\tBetrag\tWährung\tKonto\tBLZ\tName\tVerwendungszweck\tZusatz\r\n");
                    int number = 0;
                    foreach (var booking in Bookings)
                        if (booking.Item1 >= from && booking.Item1 <= to)
                            export.AppendFormat(German, "{0}\t{1:dd.MM.yyyy}\t{1:dd.MM.yyyy}\t{2}\t{3:0.00}\tEUR\t\t\t{4}\t{5}\t\r\n", ++number, booking.Item1, booking.Item2, booking.Item5, booking.Item3, booking.Item4);
                    return new SiteResponse { ContentType = "text/plain; charset=utf-8", Body = export.ToString() };
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The transfer: the own account, the form (reference account, amount, purpose, date), the TAN page and
        /// the receipt; a right TAN books the transfer.</summary>
        private SiteResponse Transfer(SiteRequest request, string knoten)
        {
            string value;
            switch (knoten)
            {
                case "eingabeRc":
                    return Page(request, (Depot == null ? "" : "<div style='padding:1px;'><div class='column label'>Depot</div><div class='column value'>" + Depot + "</div></div>") + string.Format(German, "<div style='padding:1px;'><div class='column label'>Konto</div><div class='column partner'>{0}</div>" +
                        "<div class='column value'>{1}</div><div class='column accountNumber'>{2}</div><div class='column moneyField'>{3:N2} EUR</div></div>",
                        WebSiteServer.Escape(AccountName), Iban, Account, Balance));
                case "maskeEU":
                    if (!request.Form.TryGetValue("url", out value) || !value.Contains(Iban))
                        return Page(request, "<span id='errormessage'>Bitte wählen Sie ein Auftraggeberkonto.</span>");
                    return Page(request, "<form id='formSTEP3' method='post' action='meine_zahlungen.jsp?knoten=tan'>" +
                        "<div class='radio-button-group remote-bank-select'><div><input type='radio' id='beguenstigtebank_Ja' name='UeberweisungDetailsKonto_dropdown' value='Ja' checked='checked'/>" +
                        "<label for='beguenstigtebank_Ja'>Eigenes Konto</label></div><div><input type='radio' id='beguenstigtebank_Nein' name='UeberweisungDetailsKonto_dropdown' value='Nein'/>" +
                        "<label for='beguenstigtebank_Nein'>Referenzkonto</label></div></div><select id='UeberweisungDetailsBic_dropdown' name='UeberweisungDetailsBic_dropdown'></select>" +
                        "<div id='UeberweisungDetailsBic_div_title'>" + ReferenceIban + "</div>" +
                        "<div class='radio-button-group execution-date-select'><div><input type='radio' id='ausfuehrungsdatum_Sofort' name='ausfuehrungsdatum' value='Sofort' checked='checked'/>" +
                        "<div for='ausfuehrungsdatum_Sofort'>Sofort</div></div><div><input type='radio' id='ausfuehrungsdatum_EinmalsAm' name='ausfuehrungsdatum' value='EinmalsAm'/>" +
                        "<div for='ausfuehrungsdatum_EinmalsAm'>Am</div></div></div><input name='ausfuehrungsdatum_dropdown' value=''/>" +
                        "<input id='UeberweisungDetailsBetrag' name='UeberweisungDetailsBetrag' value=''/><input id='UeberweisungDetailsVerwendungszweck' name='UeberweisungDetailsVerwendungszweck' value=''/>" +
                        "<input type='submit' id='gehen_button' name='gehen_button' value='Weiter'/></form>");
                case "tan":
                    decimal amount;
                    DateTime date = DateTime.Today;
                    if (!request.Form.TryGetValue("UeberweisungDetailsKonto_dropdown", out value) || value != "Nein")
                        return Page(request, "<span id='errormessage'>Bitte wählen Sie ein Empfängerkonto.</span>");
                    if (!request.Form.TryGetValue("UeberweisungDetailsBetrag", out value) ||
                        !decimal.TryParse(value.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0 || amount > Balance)
                        return Page(request, "<span id='errormessage'>Der Betrag ist ungültig oder übersteigt den Kontostand.</span>");
                    if (request.Form["ausfuehrungsdatum"] == "EinmalsAm" &&
                        !DateTime.TryParseExact(request.Form["ausfuehrungsdatum_dropdown"], "d.M.yyyy", German, DateTimeStyles.None, out date))
                        return Page(request, "<span id='errormessage'>Das Ausführungsdatum ist ungültig.</span>");
                    request.Form.TryGetValue("UeberweisungDetailsVerwendungszweck", out value);
                    request.Session["betrag"] = amount.ToString(CultureInfo.InvariantCulture);
                    request.Session["datum"] = date.ToString("dd.MM.yyyy", German);
                    request.Session["zweck"] = value ?? "";
                    return Page(request, "<form id='formSTEP3' method='post' action='meine_zahlungen.jsp?knoten=quittieren'>" +
                        "<div class='radio-button-group srChallengeSCMethod-select'>Nummer: " + (UsedTans + 1) + "</div>" +
                        "<label id='tanLabel' for='srTANZIFF_1'>TAN</label><input type='password' id='srTANZIFF_1' name='srTANZIFF0' value=''/>" +
                        "<input type='submit' id='gehen.quittieren' name='gehen.quittieren' value='Ausführen'/></form>");
                case "quittieren":
                    if (!request.Session.TryGetValue("betrag", out value))
                        return Page(request, "<span id='errormessage'>Kein Auftrag zur Freigabe.</span>");
                    if (UsedTans >= Tans.Count || request.Form["srTANZIFF0"] != Tans[UsedTans])
                        return Page(request, "<span id='errormessage'>Die eingegebene TAN ist falsch.</span>");
                    UsedTans++;
                    amount = decimal.Parse(value, CultureInfo.InvariantCulture);
                    Balance -= amount;
                    Bookings.Add(Tuple.Create(DateTime.ParseExact(request.Session["datum"], "dd.MM.yyyy", German), "Überweisung", ReferenceIban, request.Session["zweck"], -amount));
                    request.Session.Remove("betrag");
                    return Page(request, "<div class='success'><h1>Zahlung erfolgreich ausgeführt</h1></div>");
            }
            return SiteResponse.NotFound();
        }

        /// <summary>The security token of the session (read from the menu) and the customer's banking key.</summary>
        private string Menu(SiteRequest request)
        {
            string token = request.Session["token"];
            return "<div id='menu' data-secToken='" + token + "' data-id='K-" + Account + "'></div>" +
                "<input type='hidden' name='bankingKey' value='" + BankCode + "'/>";
        }

        private string AccountSelect(string value)
        {
            return "<select id='kontoselect' name='konto'><option selected='selected' value='" + value + "'>" + Iban + "</option></select>";
        }

        /// <summary>A page; each page of a signed-on session carries the menu (security token, banking key).</summary>
        private SiteResponse Page(SiteRequest request, string body)
        {
            return SiteResponse.Html("<html><body><a class='logout' href='/logout.jsp'>Abmelden</a>" + (request.Session.ContainsKey("login") ? Menu(request) : "") + body + "</body></html>");
        }
    }
}
