using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>The loyalty targets, run as LoyaltyConsole runs them (BACRemoteDialog starts the console), against the web-site stand-in.</summary>
    public class VelsafenWebScraperTests
    {
        private static string consoleCopy;

        /// <summary>
        /// LoyaltyConsole as the tests run it: a copy whose .config points the stand-ins' settings at
        /// free ports of this machine (so that test runs side by side don't meet); BACRemoteDialog starts this copy.
        /// </summary>
        internal static string ConsoleExe
        {
            get
            {
                if (consoleCopy == null)
                {
                    string dir = Path.Combine(Path.GetTempPath(), "LoyaltyConsole-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(dir);
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoyaltyConsole.exe"), Path.Combine(dir, "LoyaltyConsole.exe"));
                    // The copy finds its libraries (Library.dll...) where the tests have them.
                    Environment.SetEnvironmentVariable("MONO_PATH", AppDomain.CurrentDomain.BaseDirectory);
                    var config = new XmlDocument();
                    config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoyaltyConsole.exe.config"));
                    foreach (XmlElement setting in config.SelectNodes("//appSettings/add"))
                    {
                        var address = new UriBuilder(setting.GetAttribute("value"));
                        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                        listener.Start();
                        address.Port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
                        listener.Stop();
                        setting.SetAttribute("value", address.Uri.AbsoluteUri.TrimEnd(address.Path == "/" ? '/' : ' '));
                    }
                    config.Save(Path.Combine(dir, "LoyaltyConsole.exe.config"));
                    consoleCopy = Path.Combine(dir, "LoyaltyConsole.exe");
                }
                BACConfig.SetOption("LoyaltyConsolePath", consoleCopy);
                return consoleCopy;
            }
        }

        /// <summary>A setting of the console copy (the address where a stand-in is to be started).</summary>
        internal static string ConsoleSetting(string key)
        {
            return ConfigurationManager.OpenExeConfiguration(ConsoleExe).AppSettings.Settings[key].Value;
        }

        private static WebSiteServer StartSites()
        {
            var server = new WebSiteServer(new Uri(ConsoleSetting("WebScraperBaseAddress")).Port, new DeutschlandCardSite(), new FlyingBlueSite());
            server.Start();
            return server;
        }

        private static string Run(string target, string transaction, params string[] parameters)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Message/>");
            XmlElement list = Tools.SetNodeString(Tools.SetNodeString(Tools.SetNodeString(doc.DocumentElement, target), transaction), "Parameters");
            for (int i = 0; i < parameters.Length; i += 2)
                Tools.SetNodeString(list, parameters[i], parameters[i + 1]);
            return new BACRemoteDialog { Ticket = new BACTicket() }.ExecuteTarget(doc);
        }

        [Fact]
        public void DeutschlandCardBalanceAndTurnoverComeFromTheSite()
        {
            using (StartSites())
            {
                string balance = Run("DeutschlandCardTarget", "Balance", "username", "kunde@example.org", "password", "12345678");
                var doc = new XmlDocument();
                doc.LoadXml(balance);
                Assert.Equal("1265", doc.SelectSingleNode("//Amount").InnerText);
                Assert.Equal("4EACJ43VARF45Z5", doc.SelectSingleNode("//Currency").InnerText);

                string turnover = Run("DeutschlandCardTarget", "Turnover", "username", "kunde@example.org", "password", "12345678");
                BACLoyalityTurnover[] items = new DeutschlandCardTarget().ParseTurnover(turnover);
                Assert.Equal(new[] { "120", "45", "-100" }, items.Select(t => t.Amount).ToArray());
                Assert.Equal("Einkauf Markt;", items[0].Text);
                Assert.Equal(DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd"), items[0].Date);
            }
        }

        [Fact]
        public void DeutschlandCardTurnoverOfAPeriodListsItsBookings()
        {
            using (StartSites())
            {
                string since = Run("DeutschlandCardTarget", "Turnover", "username", "kunde@example.org", "password", "12345678",
                                   "fromDate", DateTime.Today.AddDays(-30).ToString("dd.MM.yyyy"));
                Assert.Equal(new[] { "120", "45" }, new DeutschlandCardTarget().ParseTurnover(since).Select(t => t.Amount).ToArray());

                string period = Run("DeutschlandCardTarget", "Turnover", "username", "kunde@example.org", "password", "12345678",
                                    "fromDate", DateTime.Today.AddDays(-45).ToString("dd.MM.yyyy"), "toDate", DateTime.Today.AddDays(-10).ToString("dd.MM.yyyy"));
                BACLoyalityTurnover[] items = new DeutschlandCardTarget().ParseTurnover(period);
                Assert.Equal(new[] { "45", "-100" }, items.Select(t => t.Amount).ToArray());
                Assert.Equal(DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd"), items[1].Date);
            }
        }

        [Fact]
        public void PaybackTracedAnswersNotSupported()
        {
            var error = Assert.Throws<BACException>(() => Run("PaybackTarget", "Balance"));
            Assert.Contains("not supported", error.Message);
        }

        [Fact]
        public void ScraperHelpersReadAmountsAndCsvAsTheSitesWriteThem()
        {
            string currency = null;
            Assert.Equal(-1234.56m, Utilities.ParseDecimal("-1.234,56 EUR", ref currency));
            Assert.Equal("EUR", currency);
            Assert.Equal(1234.56m, Utilities.ParseDecimal("1,234.56"));
            Assert.Equal(1265m, Utilities.ParseDecimal("1.265 Punkte"));
            Assert.Equal(-12.3m, Utilities.ParseDecimal("12,30-"));
            Assert.Null(Utilities.ParseDecimal("keine Angabe"));

            var csv = new CsvDocument { OptionColumnsInFirstLine = true };
            csv.Load("Datum;Text;Betrag\r\n01.02.2024;\"Miete; Februar\";-750,00\r\n02.02.2024;\"Gehalt \"\"Feb\"\"\";2.500,00\r\n");
            Assert.Equal(2, csv.RowsCount);
            Assert.Equal("Miete; Februar", ((ArrayList)csv.Rows[0])[csv.ColumnIndex("Text")]);
            Assert.Equal("Gehalt \"Feb\"", ((ArrayList)csv.Rows[1])[1]);
            Assert.Equal(-1, csv.ColumnIndex("Valuta"));
        }

        [Fact]
        public void DeutschlandCardWrongPasswordIsReportedAsStatus()
        {
            using (StartSites())
            {
                string balance = Run("DeutschlandCardTarget", "Balance", "username", "kunde@example.org", "password", "99999999");
                Assert.Contains("Passwort ist falsch", balance);
                var error = Assert.Throws<BankProtocol.BankStatusException>(() => new DeutschlandCardTarget().ParseBalance(balance));
                Assert.Equal("AccountResponse", error.Code);
            }
        }

        [Fact]
        public void FlyingBlueBalanceAndTurnoverComeFromTheSite()
        {
            using (StartSites())
            {
                var doc = new XmlDocument();
                doc.LoadXml(Run("FlyingBlueTarget", "Balance", "cardNumber", "1234567890", "password", "654321"));
                Assert.Equal("3300", doc.SelectSingleNode("/Balance/" + Target.LPXP_POINTS).InnerText);
                Assert.Equal(Target.STATUS_OK, doc.SelectSingleNode("//StatusCode").InnerText);

                doc.LoadXml(Run("FlyingBlueTarget", "Turnover", "cardNumber", "1234567890", "password", "654321"));
                var rows = doc.SelectNodes("//" + Target.LPXP_TRANSACTION).Cast<XmlNode>().ToArray();
                Assert.Equal(new[] { "Flight AF1234 Paris", "Hotel partner" }, rows.Select(r => r[Target.LPXP_DESCRIPTION].InnerText).ToArray());
                Assert.Equal(new[] { "2500", "800" }, rows.Select(r => r[Target.LPXP_AMOUNT].InnerText).ToArray());
                Assert.Equal("Miles earned", rows[0][Target.LPXP_COMMENTS1].InnerText);
            }
        }

        [Fact]
        public void FlyingBlueLogInSendsTheStateOfItsForm()
        {
            using (StartSites())
            {
                var doc = new XmlDocument();
                doc.LoadXml(Run("FlyingBlueTarget", "Balance", "cardNumber", "1234567890", "password", "654321"));
                Assert.Equal(Target.STATUS_OK, doc.SelectSingleNode("//StatusCode").InnerText);
            }
        }

        [Fact]
        public void FlyingBlueTurnoverListsABookingWithoutComment()
        {
            var site = new FlyingBlueSite();
            site.Members["1234567890"].Bookings.Add(new FlyingBlueSite.Booking { Date = DateTime.Today.AddDays(-5), Description = "Miles transfer", Comment = "", Miles = 100 });
            using (var server = new WebSiteServer(new Uri(ConsoleSetting("WebScraperBaseAddress")).Port, site))
            {
                server.Start();
                var doc = new XmlDocument();
                doc.LoadXml(Run("FlyingBlueTarget", "Turnover", "cardNumber", "1234567890", "password", "654321"));
                var rows = doc.SelectNodes("//" + Target.LPXP_TRANSACTION).Cast<XmlNode>().ToArray();
                Assert.Equal(new[] { "Miles transfer", "Flight AF1234 Paris", "Hotel partner" }, rows.Select(r => r[Target.LPXP_DESCRIPTION].InnerText).ToArray());
                Assert.Equal("", rows[0][Target.LPXP_COMMENTS1].InnerText);
                Assert.Equal("Miles earned", rows[1][Target.LPXP_COMMENTS1].InnerText);
            }
        }

        [Fact]
        public void FlyingBlueWrongPasswordIsAWrongLogin()
        {
            using (StartSites())
            {
                string balance = Run("FlyingBlueTarget", "Balance", "cardNumber", "1234567890", "password", "111111");
                var error = Assert.Throws<BankProtocol.BankStatusException>(() => new FlyingBlueTarget().ParseBalance(balance));
                Assert.Equal("WrongPassword", error.Code);
            }
        }
    }

    /// <summary>A bank's online banking as the stand-in's sites give it: log-in, accounts with balances, bookings.</summary>
    public class TestBankSite : ISite
    {
        public int LogOuts;

        public IEnumerable<string> Hosts { get { return new[] { "banking.testbank.example" }; } }

        public SiteResponse Handle(SiteRequest request)
        {
            string user;
            request.Session.TryGetValue("user", out user);
            switch (request.Path)
            {
                case "login":
                    if (request.Method == "POST")
                    {
                        if (request.Form["user"] != "kunde1" || request.Form["pin"] != "geheim1")
                            return SiteResponse.Html("<html><body><div class='error'>PIN falsch</div></body></html>");
                        request.Session["user"] = "kunde1";
                        return SiteResponse.Html("<html><body><a href='accounts'>Konten</a></body></html>");
                    }
                    return SiteResponse.Html("<html><body><form id='login' action='login' method='post'><input name='user'/><input name='pin' type='password'/><input type='submit' name='go' value='Anmelden'/></form></body></html>");
                case "accounts":
                    return SiteResponse.Html(user == null ? "<html><body>Bitte anmelden</body></html>" :
                        "<html><body><table><tr class='account'><td class='number'>1234567</td><td class='balance'>1.234,56</td></tr></table></body></html>");
                case "bookings":
                    return SiteResponse.Html(user == null ? "<html><body>Bitte anmelden</body></html>" : string.Format(CultureInfo.InvariantCulture,
                        "<html><body><table><tr class='booking'><td>{0:dd.MM.yyyy}</td><td>Miete Januar</td><td>-750,00</td></tr><tr class='booking'><td>{1:dd.MM.yyyy}</td><td>Gehalt</td><td>2.500,00</td></tr></table></body></html>",
                        DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-60)));
                case "logout":
                    request.Session.Remove("user");
                    LogOuts++;
                    return SiteResponse.Html("<html><body>Abgemeldet</body></html>");
            }
            return SiteResponse.NotFound();
        }
    }

    /// <summary>A scraper for <see cref="TestBankSite"/>, as the bank scrapers of the product are written.</summary>
    public class TestBankScraper : BACWebScraper
    {
        public override void RetrieveBPDs(ref BACSegments segments)
        {
            if (segments.Count == 0)
                segments.Load(Encoding.ASCII.GetBytes("HIBPA:1:3+7+280:12345678+Testbank+2'HISALS:2:6+1+1+0'HIKAZS:3:6+1+1+0+90:N:N'"));
        }

        protected override void Login(BACMessage message)
        {
            HtmlDocument doc = Load("https://banking.testbank.example/login");
            HtmlNode form = doc.SafeGetElementById("login");
            form.SafeSelectSingleNode(".//input[@name='user']").SetAttributeValue("value", contact.UserID);
            form.SafeSelectSingleNode(".//input[@name='pin']").SetAttributeValue("value", ((IBACSecurityPinTAN)security).Pin.GetPlainString());
            doc = Post(form, form.SafeSelectSingleNode(".//input[@type='submit']"));
            if (doc.SafeSelectSingleNode("//div[@class='error']") != null)
                throw new BankProtocol.BankStatusException("9931", doc.SafeSelectSingleNode("//div[@class='error']").InnerText);
        }

        protected override void ProcessHKVVB(BACTransaction transaction)
        {
            foreach (HtmlNode row in Load("https://banking.testbank.example/accounts").SafeSelectNodes("//tr[@class='account']"))
            {
                var hisal = new BACSegment("HISAL", 6);
                hisal[Tools.DE_KTF1, Tools.DE_UNTERKONTO] = row.SafeSelectSingleNode("td[@class='number']").InnerText;
                hisal[Tools.DE_KTF1, Tools.DE_BLZ] = contact.BankCode;
                hisal["GebuchterSaldo1", "SollHaben"] = "C";
                hisal["GebuchterSaldo1", Tools.DE_VALUE] = decimal.Parse(row.SafeSelectSingleNode("td[@class='balance']").InnerText, culture);
                hisal["GebuchterSaldo1", "Waehrung"] = "EUR";
                hisal["GebuchterSaldo1", "Datum"] = DateTime.Today;
                balanceSegments.Add(hisal);
            }
        }

        protected override void ExecuteHKKAZ(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool allAccounts, DateTime startDate, DateTime endDate)
        {
            var statement = new BACSwiftStatement { AccountIdentificationCode = executingAccount.BankCode + "/" + executingAccount.AccountNumber, ClosingBalanceCurrencyCode = "EUR" };
            statement.ClosingBalanceAmount = (decimal)balanceSegments[0]["GebuchterSaldo1", Tools.DE_VALUE];
            var lines = new List<BACSwiftStatementLine>();
            foreach (HtmlNode row in Load("https://banking.testbank.example/bookings").SafeSelectNodes("//tr[@class='booking']"))
            {
                var line = new BACSwiftStatementLine(statement);
                line.EntryDate = line.ValidityDate = Utilities.ParseDate(row.SelectSingleNode("td[1]").InnerText).Value;
                line.Purpose = row.SelectSingleNode("td[2]").InnerText;
                line.Amount = decimal.Parse(row.SelectSingleNode("td[3]").InnerText, culture);
                lines.Add(line);
            }
            FillStatement(lines, statement, startDate, endDate);
            var hikaz = new BACSegment("HIKAZ", bpdSegment.Version);
            hikaz["GebuchteUmsaetze1", 1] = statement;
            transaction.ResponseSegments.Add(hikaz);
        }

        protected override void Logout(object scraper)
        {
            Load("https://banking.testbank.example/logout");
        }
    }

    /// <summary>A scraper dialog as its caller runs it: found through BACScrapers, then log-in, balance, statement, log-out.</summary>
    public class ScraperDialogTests
    {
        private static BACContact Contact()
        {
            var contact = new BACContact { BankCode = "12345678", UserID = "kunde1" };
            contact.Accounts.Add(new BACAccount("12345678", "1234567"));
            return contact;
        }

        [Fact]
        public void DialogAnswersBalanceAndStatementFromTheSite()
        {
            var site = new TestBankSite();
            using (var server = new WebSiteServer(new Uri(VelsafenWebScraperTests.ConsoleSetting("WebScraperBaseAddress")).Port, site))
            {
                server.Start();
                BACConfig.SetOption("WebScraperBaseAddress", server.BaseAddress);
                IDialog dialog = BACScrapers.GetWebScraper("WebScraping.TestBankScraper");
                dialog.Ticket = new BACTicket();
                BACContact contact = Contact();

                BACMessage init = dialog.BeginDialog(BACDialogTypes.blzDebit, contact, contact.Authenticate(new BACSecureString("geheim1")), null, null);
                Assert.True(init.Evaluate().Success());
                Assert.NotNull(contact.BankData.FindBest(Tools.HKKAZ));

                var hksal = new BACSegment(Tools.HKSAL, 6);
                hksal.InsertOrderingAccount(contact.Accounts[0]);
                hksal[Tools.DE_KTF5, 1] = false;
                BACSegment hisal = Assert.Single(dialog.Execute(hksal).Transactions[0].ResponseSegments);
                Assert.Equal(1234.56m, hisal["GebuchterSaldo1", Tools.DE_VALUE]);

                var hkkaz = new BACSegment(Tools.HKKAZ, 6);
                hkkaz.InsertOrderingAccount(contact.Accounts[0]);
                hkkaz[Tools.DE_KTF5, 1] = false;
                hkkaz[Tools.DE_START, 1] = DateTime.Today.AddDays(-30);
                hkkaz[Tools.DE_END, 1] = DateTime.Today;
                BACMessage answer = dialog.Execute(hkkaz);
                Assert.True(answer.Evaluate().Success());
                var loaded = new BACMessage();
                loaded.Load(Encoding.GetEncoding(28591).GetBytes(answer.ToString()));
                byte[] mt940 = (byte[])loaded.Transactions[0].ResponseSegments[0]["GebuchteUmsaetze1", 1];
                BACSwiftStatement statement = Assert.Single(BACSwiftStatement.Parse(Encoding.GetEncoding(28591).GetString(mt940)));
                BACSwiftStatementLine line = Assert.Single(statement.StatementLines);
                Assert.Equal(-750m, line.Amount);
                Assert.Equal("Miete Januar", line.Purpose);
                Assert.Equal(1234.56m + 750m, statement.OpeningBalanceAmount);

                var tooEarly = new BACSegment(Tools.HKKAZ, 6);
                tooEarly.InsertOrderingAccount(contact.Accounts[0]);
                tooEarly[Tools.DE_START, 1] = DateTime.Today.AddDays(-120);
                Assert.Contains("letzten 90 Tage", dialog.Execute(tooEarly).Transactions[0].Acknowledgement.ToString());

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
                Assert.Contains("HKEND", dialog.Ticket.LogText);
            }
        }

        [Fact]
        public void OldDorbeZoTurnoverRowsCarryBookingAndValueDate()
        {
            // The rows are read without the scraper's state (its constructor loads BPDs that are not shipped).
            var scraper = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(OldDorbeZo));
            var page = new HtmlDocument();
            page.LoadHtml("<div><a><span>Buchungstag</span><span>Wertstellung</span><span>Umsatz</span><span>Buchungstext</span></a>" +
                "<a><td headers='umsatztabelleUmsatz'>-12,50 EUR</td><td headers='umsatztabelleBuchungstag'>15.03.2024</td>" +
                "<td headers='umsatztabelleWertstellung'>16.03.2024</td><td headers='umsatztabelleBuchungstext'>Miete</td></a></div>");
            var turnover = new BACSegment("KAZ", 2);
            var fill = typeof(OldDorbeZo).GetMethod("FillTransactions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.Equal(1, fill.Invoke(scraper, new object[] { turnover, page.DocumentNode.SelectNodes("//div/a") }));
            Assert.Equal("20240315", turnover["Umsatz1", "Datum"]);
            Assert.Equal("20240316", turnover["Umsatz1", "Valuta"]);
        }

        [Fact]
        public void WrongPinFailsTheDialogStart()
        {
            using (var server = new WebSiteServer(new Uri(VelsafenWebScraperTests.ConsoleSetting("WebScraperBaseAddress")).Port, new TestBankSite()))
            {
                server.Start();
                BACConfig.SetOption("WebScraperBaseAddress", server.BaseAddress);
                IDialog dialog = BACScrapers.GetWebScraper("TestBankScraper");
                BACContact contact = Contact();
                BACMessage init = dialog.BeginDialog(BACDialogTypes.blzDebit, contact, contact.Authenticate(new BACSecureString("falsch1")), null, null);
                Assert.False(init.Evaluate().Success());
                Assert.Contains("PIN falsch", init.Transactions[0].Acknowledgement.ToString());
            }
        }
    }
}
