using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using EBanking.ScreenScraping.DDNetScrProxy;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>The test bank's site with transfers confirmed by an smsTAN and a list of SEPA standing orders.</summary>
    public class ProxyTestBankSite : ISite
    {
        public readonly TestBankSite Bank = new TestBankSite();
        public readonly List<string> Transfers = new List<string>();
        public string LastTan;
        private readonly Random random = new Random();

        public IEnumerable<string> Hosts { get { return Bank.Hosts; } }

        public SiteResponse Handle(SiteRequest request)
        {
            if (!request.Session.ContainsKey("user") && (request.Path == "transfer" || request.Path == "tan" || request.Path == "standingorders"))
                return SiteResponse.Html("<html><body>Bitte anmelden</body></html>");
            switch (request.Path)
            {
                case "transfer":
                    LastTan = random.Next(100000, 999999).ToString(CultureInfo.InvariantCulture);
                    request.Session["transfer"] = request.Form["iban"] + " " + request.Form["name"] + " " + request.Form["amount"] + " " + request.Form["purpose"];
                    request.Session["tan"] = LastTan;
                    return SiteResponse.Html("<html><body><div class='challenge'>Bitte geben Sie die per SMS gesendete TAN ein.</div><input name='reference' value='T" + Transfers.Count + "'/></body></html>");
                case "tan":
                    string tan;
                    if (!request.Session.TryGetValue("tan", out tan) || request.Form["tan"] != tan)
                        return SiteResponse.Html("<html><body><div class='error'>TAN falsch</div></body></html>");
                    request.Session.Remove("tan");
                    Transfers.Add(request.Session["transfer"]);
                    return SiteResponse.Html("<html><body><div class='done'>Auftrag ausgeführt</div></body></html>");
                case "standingorders":
                    return SiteResponse.Html("<html><body><table><tr class='order'><td>DA-1</td><td>Vermieter GmbH</td><td>DE02120300000000202051</td><td>BYLADEM1001</td><td>750,00</td><td>Miete</td><td>01.02.2024</td></tr></table></body></html>");
            }
            return Bank.Handle(request);
        }
    }

    /// <summary>The test bank's scraper with accounts (user parameter data), SEPA transfers with TAN and the SEPA standing-order list.</summary>
    public class ProxyTestBankScraper : TestBankScraper
    {
        public override void RetrieveBPDs(ref BACSegments segments)
        {
            if (segments.Count == 0)
                segments.Load(Encoding.ASCII.GetBytes("HIBPA:1:3+7+280:12345670+Testbank Online+4'HISALS:2:6+1+1+0'HIKAZS:3:6+1+1+0+90:N:N'HICCSS:4:1+1+1+0'HICDBS:5:1+1+1+0'"));
        }

        protected override void ProcessHKVVB(BACTransaction transaction)
        {
            base.ProcessHKVVB(transaction);
            var hiupd = new BACSegment("HIUPD", 6);
            hiupd[Tools.DE_KTF1, Tools.DE_UNTERKONTO] = "1234567";
            hiupd[Tools.DE_KTF1, Tools.DE_BLZ] = contact.BankCode;
            hiupd["IBAN1", 1] = DDNetScrProxyTests.Iban;
            hiupd["Kontowaehrung1", 1] = "EUR";
            hiupd["NameKontoinhaber1", 1] = "Max Kunde";
            transaction.ResponseSegments.Add(hiupd);
        }

        protected override void ExecuteHKCCS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage message)
        {
            BACSepaOrder order = message.Orders[0];
            var form = new HtmlWebScraper.UrlEncodedFormFields(Encoding.UTF8);
            form["iban"] = order.ToAccount.IBAN;
            form["name"] = order.ToAccount.NameEins;
            form["amount"] = order.Amount.ToString(culture);
            form["purpose"] = order.Purpose;
            HtmlDocument doc = Post(form, "https://banking.testbank.example/transfer");
            RequestSecureAnswer(transaction, doc.SafeSelectSingleNode("//div[@class='challenge']").InnerText,
                doc.SafeSelectSingleNode("//input[@name='reference']").GetAttributeValue("value", ""));
        }

        public override BACMessage FinishTwoStepTransactionImpl(BACMessage message, BACSecureString tan)
        {
            var form = new HtmlWebScraper.UrlEncodedFormFields(Encoding.UTF8);
            form["reference"] = (string)message.Transactions[0].OrderSegment[Tools.DE_HKTAN3, 1];
            form["tan"] = tan.GetPlainString();
            HtmlDocument doc = Post(form, "https://banking.testbank.example/tan");
            if (doc.SafeSelectSingleNode("//div[@class='error']") != null)
                throw new BankProtocol.BankStatusException("9941", doc.SafeSelectSingleNode("//div[@class='error']").InnerText);
            return message;
        }

        protected override void ExecuteHKCDB(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            foreach (HtmlNode row in Load("https://banking.testbank.example/standingorders").SafeSelectNodes("//tr[@class='order']"))
            {
                var hicdb = new BACSegment("HICDB", 1);
                hicdb["SepaStandingOrder", 1] = row.SelectSingleNode("td[1]").InnerText;
                hicdb["TimeUnit", "FirstExecDay"] = Utilities.ParseDate(row.SelectSingleNode("td[7]").InnerText).Value.ToString("yyyyMMdd");
                hicdb["TimeUnit", "multiplikator"] = 1;
                hicdb["TimeUnit", "unit"] = "M";
                hicdb["TimeUnit", "timeunit"] = 1;
                var message = new BACSepaMessage { Segment = hicdb, FromAccount = executingAccount };
                BACSepaOrder order = message.Orders.Add();
                order.ToAccount = new BACAccount { NameEins = row.SelectSingleNode("td[2]").InnerText, IBAN = row.SelectSingleNode("td[3]").InnerText, BIC = row.SelectSingleNode("td[4]").InnerText };
                order.Amount = decimal.Parse(row.SelectSingleNode("td[5]").InnerText, culture);
                order.CurrencyCode = "EUR";
                order.Purpose = row.SelectSingleNode("td[6]").InnerText;
                transaction.ResponseSegments.Add(hicdb);
            }
        }
    }

    /// <summary>Reaches the proxy's trusted AppDomain, as only the proxy's own classes do.</summary>
    internal class TrustedDomain : TrustedAppDomainProvider
    {
        public static void DoCallBack(CrossAppDomainDelegate callBack)
        {
            _appDomain.DoCallBack(callBack);
        }
    }

    /// <summary>The native host's part: records the actions, answers TAN queries with the TAN the site sent.</summary>
    public class TestScrHost : IDDNetScrHost
    {
        public readonly List<string> Actions = new List<string>();
        public readonly List<string> Challenges = new List<string>();
        public Func<string> Tan;

        public void ActionStarted(string segmentType)
        {
            Actions.Add(segmentType);
        }

        public string QueryForTan(string contact, string challengeResponseData, string twoStepProcedureData, string segment)
        {
            Challenges.Add(challengeResponseData);
            return Tan();
        }
    }

    /// <summary>The proxy as the native host drives it (XML calls), a scraper of the test bank against the web-site stand-in.</summary>
    public unsafe class DDNetScrProxyTests : IDisposable
    {
        public const string BankCode = "12345670";
        public static readonly string Iban = new BlzInfo().GenerateIBAN("DE", BankCode, "1234567", null, null);

        private readonly ProxyTestBankSite site = new ProxyTestBankSite();
        private readonly RaboBankSite rabo = new RaboBankSite();
        private readonly WebSiteServer server;
        private readonly TestScrHost host = new TestScrHost();
        private readonly IntPtr native;
        private readonly BacNetModuleProxy proxy;

        public DDNetScrProxyTests()
        {
            server = new WebSiteServer(18097, site, new PrivoRaSite(), rabo, new MelraRixSite(), new SolleRexSite(), new BankOfScotlandSite(),
                new BHWSite(), new GardeZaSite(), new DorteTiaSite(), new SolleBexSite(), new TorvaNoSite(), new MilesAndMoreSite());
            server.Start();
            host.Tan = () => site.LastTan;
            native = Marshal.AllocHGlobal(sizeof(CDDNetScreenScrapingProxy));
            *(CDDNetScreenScrapingProxy*)native = new CDDNetScreenScrapingProxy(host);
            proxy = new BacNetModuleProxy((CDDNetScreenScrapingProxy*)native);
            TrustedDomain.DoCallBack(RegisterTestBank);
            proxy.SetBankingOptions("WebScraperBaseAddress", server.BaseAddress);
        }

        /// <summary>Runs in the trusted domain: the test bank joins the bank-code list with the scraper of this assembly.</summary>
        private static void RegisterTestBank()
        {
            var banks = (Dictionary<string, string[]>)typeof(BlzInfo).GetProperty("Banks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            banks[BankCode] = new[] { BankCode, "TESTDEFFXXX", "Testbank Online", "WebScraping.ProxyTestBankScraper" };
        }

        public void Dispose()
        {
            proxy.Dispose();
            ((CDDNetScreenScrapingProxy*)native)->Release();
            Marshal.FreeHGlobal(native);
            server.Dispose();
        }

        private static XmlDocument Xml(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        private string SignOn(string pin)
        {
            return proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO><FI>" + BankCode + "</FI><USERID>kunde1</USERID><PIN>" + pin + "</PIN></ACCOUNT_INFO>");
        }

        private const string Account = "<ACCOUNT><ACCOUNTID>1234567</ACCOUNTID><FI>" + BankCode + "</FI></ACCOUNT>";

        [Fact]
        public void SignOnListsTheAccountsAndAWrongPinIsAnError()
        {
            bool found = false;
            XmlDocument info = Xml(proxy.GetBankInformation(BankCode, ref found));
            Assert.True(found);
            Assert.Equal("Testbank Online", info.DocumentElement.GetAttribute("NAME"));
            Assert.NotNull(info.SelectSingleNode("//SEGMENT[@TYPE='HICCSS']"));

            XmlDocument wrong = Xml(SignOn("falsch1"));
            Assert.NotNull(wrong.SelectSingleNode("//FUNCTION[SEVERITY='ERROR']"));
            Assert.Contains("PIN falsch", wrong.InnerXml);
            Assert.Contains("Bitte melden", Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='BALANCE'>" + Account + "</TRANSACTION>")).SelectSingleNode("//DESCRIPTION").InnerText);

            XmlDocument signOn = Xml(SignOn("geheim1"));
            Assert.Null(signOn.SelectSingleNode("//FUNCTION[SEVERITY='ERROR']"));
            Assert.Equal(Iban, signOn.SelectSingleNode("/SignOn/ACCOUNTS/ACCOUNT[ACCOUNTID='1234567']/IBAN").InnerText);
            Assert.Equal("Max Kunde", signOn.SelectSingleNode("//ACCOUNT/NAME").InnerText);
            Assert.Equal("HKIDN", host.Actions[0]);
        }

        [Fact]
        public void BalanceComesFromTheSite()
        {
            SignOn("geheim1");
            XmlDocument balance = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='BALANCE'>" + Account + "</TRANSACTION>"));
            Assert.Equal("BALANCE", balance.DocumentElement.GetAttribute("TYPE"));
            XmlNode value = balance.SelectSingleNode("/RESPONSE/BALANCE/VALUE");
            Assert.Equal("1234.56", value.InnerText);
            Assert.Equal("+", value.Attributes["PREFIX"].Value);
            Assert.Equal(DateTime.Today.Year.ToString(CultureInfo.InvariantCulture), balance.SelectSingleNode("//BALANCE/DATE/@YEAR").Value);
            Assert.Equal("SUCCESS", balance.SelectSingleNode("//FUNCTION/SEVERITY").InnerText);
            Assert.Contains("HKSAL", host.Actions);

            XmlDocument unknown = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='BALANCE'><ACCOUNT><ACCOUNTID>7654321</ACCOUNTID><FI>" + BankCode + "</FI></ACCOUNT></TRANSACTION>"));
            Assert.Contains("Auftraggeberkonto", unknown.SelectSingleNode("//FUNCTION[SEVERITY='ERROR']/DESCRIPTION").InnerText);
        }

        [Fact]
        public void TurnoverListsTheBookingsOfThePeriod()
        {
            SignOn("geheim1");
            DateTime from = DateTime.Today.AddDays(-30);
            XmlDocument turnover = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='TRANSACTION_LIST'>" + Account +
                string.Format(CultureInfo.InvariantCulture, "<FROM><DATE YEAR='{0:yyyy}' MONTH='{0:MM}' DAY='{0:dd}'/></FROM></TRANSACTION>", from)));
            XmlNode booking = Assert.Single(turnover.SelectNodes("//TRANSACTIONS/TRANSACTION").Cast<XmlNode>());
            Assert.Equal("750.00", booking.SelectSingleNode("AMOUNT/VALUE").InnerText);
            Assert.Equal("-", booking.SelectSingleNode("AMOUNT/VALUE/@PREFIX").Value);
            Assert.Equal("Miete Januar", booking.SelectSingleNode("PURPOSE/TEXT").InnerText);
            Assert.Equal("1984.56", turnover.SelectSingleNode("//OPENING_BALANCE/VALUE").InnerText);
            Assert.Equal("1234.56", turnover.SelectSingleNode("//CLOSING_BALANCE/VALUE").InnerText);
        }

        [Fact]
        public void CardAccountBalanceAndBookingsComeFromTheCardScraper()
        {
            XmlDocument signOn = Xml(proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO><FI>02016000</FI><USERID>12345678</USERID><PIN>654321</PIN></ACCOUNT_INFO>"));
            Assert.Equal("4711081512345678", signOn.SelectSingleNode("//ACCOUNT/ACCOUNTID").InnerText);
            const string card = "<ACCOUNT><ACCOUNTID>4711081512345678</ACCOUNTID><FI>02016000</FI></ACCOUNT>";
            XmlNode value = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='BALANCE'>" + card + "</TRANSACTION>")).SelectSingleNode("/RESPONSE/BALANCE/VALUE");
            Assert.Equal("-123.45", value.Attributes["PREFIX"].Value + value.InnerText);
            XmlDocument turnover = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='TRANSACTION_LIST'>" + card + string.Format(CultureInfo.InvariantCulture,
                "<FROM><DATE YEAR='{0:yyyy}' MONTH='{0:MM}' DAY='{0:dd}'/></FROM></TRANSACTION>", DateTime.Today.AddDays(-30))));
            Assert.Equal(new[] { "45.10", "78.35" }, turnover.SelectNodes("//TRANSACTIONS/TRANSACTION/AMOUNT/VALUE").Cast<XmlNode>().Select(n => n.InnerText));
        }

        /// <summary>A card statement that the card's scraper refuses (a card it does not know) is answered as a statement.</summary>
        [Fact]
        public void RefusedCardStatementIsAnsweredAsAStatement()
        {
            SignOnAt("02016000", "12345678", "654321");
            Assert.Equal("TRANSACTION_LIST", Order("TRANSACTION_LIST", "<ACCOUNTID>4711000000000000</ACCOUNTID>", "02016000", From(30)).DocumentElement.GetAttribute("TYPE"));
        }

        private static decimal Amount(XmlNode value)
        {
            return decimal.Parse(value.Attributes["PREFIX"].Value + value.InnerText, CultureInfo.InvariantCulture);
        }

        /// <summary>A card's statement of a closed period closes with the balance at its end, not today's, and opens with that less its bookings.</summary>
        [Fact]
        public void CardStatementOfAClosedPeriodClosesWithTheBalanceAtItsEnd()
        {
            proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO><FI>02016000</FI><USERID>12345678</USERID><PIN>654321</PIN></ACCOUNT_INFO>");
            DateTime to = DateTime.Today.AddDays(-5);
            XmlDocument turnover = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='TRANSACTION_LIST'><ACCOUNT><ACCOUNTID>4711081512345678</ACCOUNTID><FI>02016000</FI></ACCOUNT>" +
                string.Format(CultureInfo.InvariantCulture, "<FROM><DATE YEAR='{0:yyyy}' MONTH='{0:MM}' DAY='{0:dd}'/></FROM><TO><DATE YEAR='{1:yyyy}' MONTH='{1:MM}' DAY='{1:dd}'/></TO></TRANSACTION>",
                DateTime.Today.AddDays(-80), to)));
            decimal[] bookings = turnover.SelectNodes("//TRANSACTIONS/TRANSACTION/AMOUNT/VALUE").Cast<XmlNode>().Select(Amount).ToArray();
            Assert.Equal(new[] { -78.35m, 20m }, bookings);
            Assert.Equal(-20.00m, Amount(turnover.SelectSingleNode("//OPENING_BALANCE/VALUE")));
            Assert.Equal(-78.35m, Amount(turnover.SelectSingleNode("//CLOSING_BALANCE/VALUE")));
            Assert.Equal(to.ToString("dd", CultureInfo.InvariantCulture), turnover.SelectSingleNode("//CLOSING_BALANCE/DATE/@DAY").Value);
        }

        /// <summary>An order reads the page the one before it left: a second card statement, and RaboBank's statement after a refused TAN.</summary>
        [Fact]
        public void SecondOrderInOneSessionRuns()
        {
            proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO><FI>02016000</FI><USERID>12345678</USERID><PIN>654321</PIN></ACCOUNT_INFO>");
            string cardList = "<TRANSACTION TYPE='TRANSACTION_LIST'><ACCOUNT><ACCOUNTID>4711081512345678</ACCOUNTID><FI>02016000</FI></ACCOUNT>" +
                string.Format(CultureInfo.InvariantCulture, "<FROM><DATE YEAR='{0:yyyy}' MONTH='{0:MM}' DAY='{0:dd}'/></FROM></TRANSACTION>", DateTime.Today.AddDays(-30));
            proxy.ExecuteDialog(cardList);
            Assert.Equal(2, Xml(proxy.ExecuteDialog(cardList)).SelectNodes("//TRANSACTIONS/TRANSACTION").Count);
            proxy.SignOffDialog();

            proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO><FI>30060601</FI><USERID>rabokunde</USERID><PIN>24680</PIN></ACCOUNT_INFO>");
            host.Tan = () => "999999";
            TrustedDomain.DoCallBack(GermanCulture);
            try
            {
                Assert.Contains("Die eingegebene TAN ist falsch.", proxy.ExecuteDialog("<TRANSACTION><TRANSACTION_KEY>153</TRANSACTION_KEY><SENDER><ACCOUNT><ACCOUNTID>0001234567</ACCOUNTID><FI>30060601</FI></ACCOUNT></SENDER>" +
                    "<RECEIVER><ADDRESS><NAME>Max Muster</NAME></ADDRESS><ACCOUNT><IBAN>DE89370400440532013000</IBAN><BIC>COBADEFFXXX</BIC></ACCOUNT></RECEIVER>" +
                    "<AMOUNT><VALUE CURRENCY='EUR' PREFIX='+'>250</VALUE></AMOUNT><PURPOSE><TEXT>Umbuchung</TEXT></PURPOSE></TRANSACTION>"));
                DateTime from = DateTime.Today.AddDays(-30);
                XmlDocument list = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='TRANSACTION_LIST'><ACCOUNT><ACCOUNTID>0001234567</ACCOUNTID><FI>30060601</FI></ACCOUNT>" +
                    $"<FROM><DATE YEAR='{from:yyyy}' MONTH='{from:MM}' DAY='{from:dd}'/></FROM></TRANSACTION>"));
                Assert.Equal(new[] { "Sparrate", "Zinsgutschrift" }, list.SelectNodes("//TRANSACTION/PURPOSE/TEXT").Cast<XmlNode>().Select(n => n.InnerText));
            }
            finally
            {
                TrustedDomain.DoCallBack(InvariantCulture);
            }
        }

        private string Transfer(string amount)
        {
            return proxy.ExecuteDialog("<TRANSACTION><TRANSACTION_KEY>153</TRANSACTION_KEY><SENDER>" + Account + "</SENDER>" +
                "<RECEIVER><ADDRESS><NAME>Vermieter GmbH</NAME></ADDRESS><ACCOUNT><IBAN>DE02120300000000202051</IBAN><BIC>BYLADEM1001</BIC></ACCOUNT></RECEIVER>" +
                "<AMOUNT><VALUE CURRENCY='EUR' PREFIX='+'>" + amount + "</VALUE></AMOUNT><PURPOSE><TEXT>Miete</TEXT><TEXT>Februar</TEXT></PURPOSE></TRANSACTION>");
        }

        [Fact]
        public void SepaTransferAsksTheHostForTheTan()
        {
            SignOn("geheim1");
            XmlDocument done = Xml(Transfer("12.50"));
            Assert.Equal("SEPA_TRANSFER", done.DocumentElement.GetAttribute("TYPE"));
            Assert.Null(done.SelectSingleNode("//FUNCTION[SEVERITY='ERROR']"));
            Assert.Equal("yes", done.SelectSingleNode("//TAN_USED").InnerText);
            Assert.StartsWith("DE02120300000000202051 Vermieter GmbH 12,50 Miete Februar", Assert.Single(site.Transfers));
            Assert.Contains("per SMS gesendete TAN", Xml(Assert.Single(host.Challenges)).SelectSingleNode("//Challenge").InnerText);
            Assert.Contains("HKCCS", host.Actions);

            host.Tan = () => "111111";
            XmlDocument refused = Xml(Transfer("20.00"));
            Assert.NotNull(refused.SelectSingleNode("//FUNCTION[SEVERITY='ERROR']"));
            Assert.Contains("TAN falsch", refused.InnerXml);
            Assert.Single(site.Transfers);
        }

        private static void GermanCulture()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
        }

        private static void InvariantCulture()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>RaboBank's statement of the period; its scraper asks the TAN of its list as a security question (field TAN), which reaches the host's TAN query.</summary>
        [Fact]
        public void RaboBankTransferAsksTheHostForTheTanOfItsList()
        {
            XmlDocument signOn = Xml(proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO><FI>30060601</FI><USERID>rabokunde</USERID><PIN>24680</PIN></ACCOUNT_INFO>"));
            Assert.Equal("DE12300606010001234567", signOn.SelectSingleNode("//ACCOUNT[ACCOUNTID='0001234567']/IBAN").InnerText);
            string transfer = "<TRANSACTION><TRANSACTION_KEY>153</TRANSACTION_KEY><SENDER><ACCOUNT><ACCOUNTID>0001234567</ACCOUNTID><FI>30060601</FI></ACCOUNT></SENDER>" +
                "<RECEIVER><ADDRESS><NAME>Max Muster</NAME></ADDRESS><ACCOUNT><IBAN>DE89370400440532013000</IBAN><BIC>COBADEFFXXX</BIC></ACCOUNT></RECEIVER>" +
                "<AMOUNT><VALUE CURRENCY='EUR' PREFIX='+'>250</VALUE></AMOUNT><PURPOSE><TEXT>Umbuchung</TEXT></PURPOSE></TRANSACTION>";
            host.Tan = () => "471100";
            // The scraper runs under the culture of the product's German machines.
            TrustedDomain.DoCallBack(GermanCulture);
            try
            {
                DateTime from = DateTime.Today.AddDays(-30);
                XmlDocument list = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='TRANSACTION_LIST'><ACCOUNT><ACCOUNTID>0001234567</ACCOUNTID><FI>30060601</FI></ACCOUNT>" +
                    $"<FROM><DATE YEAR='{from:yyyy}' MONTH='{from:MM}' DAY='{from:dd}'/></FROM></TRANSACTION>"));
                Assert.Equal(new[] { "Sparrate", "Zinsgutschrift" }, list.SelectNodes("//TRANSACTION/PURPOSE/TEXT").Cast<XmlNode>().Select(n => n.InnerText));
                Assert.Equal("1234.56", list.SelectSingleNode("//CLOSING_BALANCE/VALUE").InnerText);
                XmlDocument done = Xml(proxy.ExecuteDialog(transfer));
                Assert.Null(done.SelectSingleNode("//FUNCTION[SEVERITY='ERROR']"));
                Assert.Equal("1", Xml(Assert.Single(host.Challenges)).SelectSingleNode("//Challenge").InnerText.Trim());
                Assert.Equal(984.56m, rabo.Balance);

                host.Tan = () => "999999";
                Assert.Contains("Die eingegebene TAN ist falsch.", proxy.ExecuteDialog(transfer));
                Assert.Equal(984.56m, rabo.Balance);
            }
            finally
            {
                TrustedDomain.DoCallBack(InvariantCulture);
            }
        }

        private XmlDocument SignOnAt(string fi, string userId, string pin, string more = "")
        {
            return Xml(proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO><FI>" + fi + "</FI><USERID>" + userId + "</USERID>" + more + "<PIN>" + pin + "</PIN></ACCOUNT_INFO>"));
        }

        private XmlDocument Order(string type, string account, string fi, string more = "")
        {
            return Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='" + type + "'><ACCOUNT>" + account + "<FI>" + fi + "</FI></ACCOUNT>" + more + "</TRANSACTION>"));
        }

        private static string From(int daysBack)
        {
            return string.Format(CultureInfo.InvariantCulture, "<FROM><DATE YEAR='{0:yyyy}' MONTH='{0:MM}' DAY='{0:dd}'/></FROM>", DateTime.Today.AddDays(-daysBack));
        }

        /// <summary>MelraRix by its bank code: the card it writes at the start (HIVISC: the Visa ID) and its balance.</summary>
        [Fact]
        public void MelraRixListsItsCardAndItsBalance()
        {
            Assert.Equal("kunde7", SignOnAt("70050000", "kunde7", "geheim12").SelectSingleNode("//ACCOUNT/ACCOUNTID").InnerText);
            XmlNode value = Order("BALANCE", "<ACCOUNTID>kunde7</ACCOUNTID>", "70050000").SelectSingleNode("/RESPONSE/BALANCE/VALUE");
            Assert.Equal("-123.45", value.Attributes["PREFIX"].Value + value.InnerText);
        }

        /// <summary>SolleRex as the DraraTia card of the mapper: the card number it logs in with is its parameter, filled with the PIN; balance and bookings, owed and charged as debits.</summary>
        [Fact]
        public void SolleRexCardLogsInWithItsCardNumberAndAnswersBalanceAndBookings()
        {
            Assert.Contains("ERROR", SignOnAt("02003000", "123456789012", "12345").InnerXml);
            Assert.Equal("4711081512345678", SignOnAt("02003000", "123456789012", "54321").SelectSingleNode("//ACCOUNT/ACCOUNTID").InnerText);
            const string card = "<ACCOUNTID>4711081512345678</ACCOUNTID>";
            Assert.Equal(-123.45m, Amount(Order("BALANCE", card, "02003000").SelectSingleNode("/RESPONSE/BALANCE/VALUE")));
            XmlDocument list = Order("TRANSACTION_LIST", card, "02003000", From(30));
            Assert.Equal(new[] { -78.35m, -45.10m }, list.SelectNodes("//TRANSACTIONS/TRANSACTION/AMOUNT/VALUE").Cast<XmlNode>().Select(Amount));
            Assert.Equal("Buchhandlung am Markt", list.SelectSingleNode("//TRANSACTION/PURPOSE/TEXT").InnerText);
        }

        /// <summary>
        /// TorvaNo's card (HITAB, balance HKSAL) and MilesAndMore's (HKKTU, balance DKKKS: available amount and limit) are listed and
        /// answer their balance and their bookings (TorvaNo's HIKAU with numbered groups, MilesAndMore's HIKKU), closing with the balance.
        /// </summary>
        [Theory]
        [InlineData("02001000", "elvikunde", "12345678", "661234567890123")]
        [InlineData("02009000", "mmkunde", "geheim9", "5678")]
        public void CardWrittenInTheScrapersOwnSegmentIsListedAndAnswersItsBalanceAndBookings(string fi, string userId, string pin, string card)
        {
            Assert.Equal(card, SignOnAt(fi, userId, pin).SelectSingleNode("//ACCOUNT/ACCOUNTID").InnerText);
            XmlNode value = Order("BALANCE", "<ACCOUNTID>" + card + "</ACCOUNTID>", fi).SelectSingleNode("/RESPONSE/BALANCE/VALUE");
            Assert.Equal("-123.45", value.Attributes["PREFIX"].Value + value.InnerText);
            XmlDocument list = Order("TRANSACTION_LIST", "<ACCOUNTID>" + card + "</ACCOUNTID>", fi, From(30));
            Assert.Equal(new[] { -78.35m, -45.10m }, list.SelectNodes("//TRANSACTIONS/TRANSACTION/AMOUNT/VALUE").Cast<XmlNode>().Select(Amount));
            Assert.Equal(-123.45m, Amount(list.SelectSingleNode("//CLOSING_BALANCE/VALUE")));
        }

        /// <summary>Host.exe scrproxy prints a sign-on that the proxy refuses with an exception (BankOfScotland's wrong PIN) and ends with 1.</summary>
        [Fact]
        public void HostAreaPrintsARefusedSignOn()
        {
            string info = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(info, "<ACCOUNT_INFO><FI>801010</FI><USERID>W1</USERID><PIN>5412345678 / 9999</PIN></ACCOUNT_INFO>");
            try
            {
                string output = ServiceCloudComWrapperTests.RunHost("scrproxy WebScraperBaseAddress=" + server.BaseAddress + " \"" + info + "\"", null, 1);
                Assert.Contains("ApplicationException: Login error", output);
                Assert.DoesNotContain(" at ", output);
            }
            finally
            {
                System.IO.File.Delete(info);
            }
        }

        /// <summary>
        /// BankOfScotland names no site: the bank list's address gives the scraper its host; its statement comes through, its
        /// lines (value dates only) entered on their value dates.
        /// </summary>
        [Fact]
        public void BankOfScotlandReachesItsSiteAndAnswersTheStatement()
        {
            XmlDocument signOn = SignOnAt("801010", "W1", "5412345678 / 1357");
            Assert.Equal("GBP", signOn.SelectSingleNode("//ACCOUNT[ACCOUNTID='00123456']/ACCOUNTID/@CURRENCY").Value);
            XmlDocument list = Order("TRANSACTION_LIST", "<ACCOUNTID CURRENCY='GBP'>00123456</ACCOUNTID>", "801010", From(30));
            Assert.Equal("-250.75", list.SelectSingleNode("//CLOSING_BALANCE/VALUE/@PREFIX").Value + list.SelectSingleNode("//CLOSING_BALANCE/VALUE").InnerText);
            Assert.All(list.SelectNodes("//TRANSACTIONS/TRANSACTION").Cast<XmlNode>(), t =>
                Assert.Equal(t.SelectSingleNode("VALIDITY_DATE/DATE").OuterXml, t.SelectSingleNode("ENTRY_DATE/DATE").OuterXml));
            Assert.NotEmpty(list.SelectNodes("//TRANSACTIONS/TRANSACTION").Cast<XmlNode>());
        }

        /// <summary>dorteTia logs in with its customer ID (its parameter, given as the PIN): depot and cash accounts, a cash account's statement.</summary>
        [Fact]
        public void DorteTiaListsDepotAndCashAccountsAndTheirStatement()
        {
            XmlDocument signOn = SignOnAt("99940140", "broker1", "K123456");
            Assert.Equal(new[] { "1234567", "1234567001", "1234567002" }, signOn.SelectNodes("//ACCOUNT/ACCOUNTID").Cast<XmlNode>().Select(n => n.InnerText));
            XmlDocument list = Order("TRANSACTION_LIST", "<ACCOUNTID>1234567001</ACCOUNTID>", "99940140", From(30));
            Assert.Equal("2500.75", list.SelectSingleNode("//CLOSING_BALANCE/VALUE").InnerText);
            Assert.NotEmpty(list.SelectNodes("//TRANSACTIONS/TRANSACTION").Cast<XmlNode>());
        }

        /// <summary>
        /// Scrapers whose orders (contracts DKBUM, posted transactions HKKAU, holdings HKWPD) are none of the proxy's requests:
        /// sign-on lists the building-society contract (HIKAZ), the cash account (HIUPD, customer ID from CUSTOMERID) and the
        /// depot (HIWPA); a balance is answered as not offered.
        /// </summary>
        [Theory]
        [InlineData("25010030", "1234567", "24680", "", "DE12250100300012345678")]
        [InlineData("300206270", "4711", "12345", "<CUSTOMERID>4711</CUSTOMERID>", "12345678")]
        [InlineData("99940015", "1234567", "87654321", "", "1234567")]
        public void ContractCashAndDepotAccountsAreListedAtSignOn(string fi, string userId, string pin, string customerId, string account)
        {
            XmlDocument signOn = SignOnAt(fi, userId, pin, customerId);
            Assert.Null(signOn.SelectSingleNode("//FUNCTION[SEVERITY='ERROR']"));
            Assert.Equal(account, Assert.Single(signOn.SelectNodes("//ACCOUNT/ACCOUNTID").Cast<XmlNode>()).InnerText);
            Assert.Contains("nicht angeboten", Order("BALANCE", "<ACCOUNTID>" + account + "</ACCOUNTID>", fi).InnerXml);
        }

        [Fact]
        public void SepaStandingOrdersAreListed()
        {
            SignOn("geheim1");
            XmlDocument list = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='STANDING_ORDERS' SUBTYPE='SEPA'>" + Account + "</TRANSACTION>"));
            XmlNode order = Assert.Single(list.SelectNodes("/RESPONSE/STANDING_ORDERS/STANDING_ORDER").Cast<XmlNode>());
            Assert.Equal("DA-1", order.SelectSingleNode("SO_BANK_ID").InnerText);
            Assert.Equal("750.00", order.SelectSingleNode("AMOUNT/VALUE").InnerText);
            Assert.Equal("DE02120300000000202051", order.SelectSingleNode("RECEIVER/ACCOUNT/IBAN").InnerText);
            Assert.Equal("Vermieter GmbH", order.SelectSingleNode("RECEIVER/ACCOUNT/ACCOUNTHOLDER").InnerText);
            Assert.Equal(Iban, order.SelectSingleNode("SENDER/ACCOUNT/IBAN").InnerText);
            Assert.Equal("Miete", order.SelectSingleNode("PURPOSE/TEXT").InnerText);
            Assert.Equal("2024", order.SelectSingleNode("FIRST_EXECUTION/DATE/@YEAR").Value);
            Assert.Equal("M", order.SelectSingleNode("PERIODE/@DISPOSITION").Value);
        }

        [Fact]
        public void SignOffEndsTheSession()
        {
            SignOn("geheim1");
            XmlDocument signOff = Xml(proxy.SignOffDialog());
            Assert.Equal("SUCCESS", signOff.SelectSingleNode("/SignOff/FUNCTION/SEVERITY").InnerText);
            Assert.Equal(1, site.Bank.LogOuts);
            Assert.Equal("HKEND", host.Actions[host.Actions.Count - 1]);
            Assert.Contains("Bitte melden", Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='BALANCE'>" + Account + "</TRANSACTION>")).SelectSingleNode("//DESCRIPTION").InnerText);
        }

        [Fact]
        public void MalformedRequestsReachTheHostAsXmlErrors()
        {
            SignOn("geheim1");
            Assert.Throws<XmlException>(() => proxy.ExecuteDialog("<TRANSACTION TYPE='BALANCE'>"));
            Assert.Throws<XmlException>(() => proxy.SignOnDialog(IntPtr.Zero, "<ACCOUNT_INFO>"));
            XmlDocument unknown = Xml(proxy.ExecuteDialog("<TRANSACTION TYPE='UNKNOWN'/>"));
            Assert.Equal("ERROR", unknown.SelectSingleNode("//SEVERITY").InnerText);
        }
    }
}
