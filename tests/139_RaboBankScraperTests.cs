using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>RaboBankScraper (139) as its caller runs it (BACScrapers, log-in with the account list, end) against the
    /// stand-in of www.rabo-direkt.de, the statement, the SEPA transfer with a TAN), one wrong PIN and one wrong TAN.</summary>
    public class RaboBankScraperTests
    {
        private const int Port = 18171;

        private static BACMessage Begin(string user, string pin, out IDialog dialog, string tan = null)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("RaboBankScraper");
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "30060601", UserID = user };
            contact["TAN"] = tan;
            contact.Accounts.Add(new BACAccount("30060601", "0001234567"));
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, contact.Authenticate(new BACSecureString(pin)), null, null);
        }

        [Fact]
        public void LogInListsAccountWithBalance()
        {
            var site = new RaboBankSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("rabokunde", "24680", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());

                var segments = init.Transactions.SelectMany(t => t.ResponseSegments).ToList();
                BACSegment account = segments.Single(s => s.Type == "DKKKU2");
                Assert.Equal("0001234567", account[2, 1]);
                Assert.Equal("DE12300606010001234567", account[2, 2]);
                Assert.Equal("Tagesgeld Rabo", account[1, 1]);
                BACSegment balance = segments.Single(s => s.Type == "Kontoumsatzinformation");
                Assert.Equal(1234.56m, balance["E0005", 2]);
                Assert.Equal("C", balance["E0005", 1]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void LogInListsEachAccountWithItsOwnNumberAndName()
        {
            var site = new RaboBankSite();
            site.MoreAccounts.Add(Tuple.Create("DE12300606010007654321", "Festgeld Rabo", 500.00m));
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("rabokunde", "24680", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());
                var accounts = init.Transactions.SelectMany(t => t.ResponseSegments).Where(s => s.Type == "DKKKU2").ToList();
                Assert.Equal(new[] { "0001234567", "0007654321" }, accounts.Select(a => (string)a[2, 1]));
                Assert.Equal(new[] { "Tagesgeld Rabo", "Festgeld Rabo" }, accounts.Select(a => (string)a[1, 1]));
            }
        }

        [Fact]
        public void StatementOfThePeriod()
        {
            using (var server = new WebSiteServer(Port, new RaboBankSite()))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("rabokunde", "24680", out dialog).Evaluate().Success());
                var order = new BACSegment(Tools.HKKAZ, 6);
                order.InsertOrderingAccount(new BACAccount("30060601", "0001234567"));
                order[Tools.DE_START, 1] = DateTime.Today.AddDays(-30);
                order[Tools.DE_END, 1] = DateTime.Today;
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                var statement = (VELSAFEN.Net.Swift.BACSwiftStatement)Assert.Single(answer.Transactions[0].ResponseSegments)[1, 1];
                Assert.Equal(new[] { 200.00m, 1.23m }, statement.StatementLines.Select(l => l.Amount));
                Assert.Equal("Sparrate", statement.StatementLines[0].Purpose);
                Assert.Equal(DateTime.Today.AddDays(-2), statement.StatementLines[1].EntryDate);
                Assert.Equal(1234.56m, statement.ClosingBalanceAmount);
            }
        }

        private static BACSegment Transfer(string type, string date, string amount = "250")
        {
            string pain = "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03'><CstmrCdtTrfInitn><PmtInf>" + date +
                "<CdtTrfTxInf><Amt><InstdAmt Ccy='EUR'>" + amount + "</InstdAmt></Amt><CdtrAgt><FinInstnId><BIC>COBADEFFXXX</BIC></FinInstnId></CdtrAgt>" +
                "<Cdtr><Nm>Max Muster</Nm></Cdtr><CdtrAcct><Id><IBAN>DE89370400440532013000</IBAN></Id></CdtrAcct><RmtInf><Ustrd>Umbuchung</Ustrd></RmtInf></CdtTrfTxInf></PmtInf></CstmrCdtTrfInitn></Document>";
            var order = new BACSegment(type, 1) { ["SEPADescriptor1", 1] = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03", ["SEPApainMessage1", 1] = Encoding.UTF8.GetBytes(pain) };
            order.InsertOrderingAccount(new BACAccount("30060601", "0001234567"));
            return order;
        }

        [Fact]
        public void SepaTransferWithTan()
        {
            var site = new RaboBankSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("rabokunde", "24680", out dialog, "471100").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer(Tools.HKCCS, ""));
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.Equal(984.56m, site.Balance);
                Assert.Equal(Tuple.Create(DateTime.Today, "Überweisung", "DE89370400440532013000", "Umbuchung", -250m), site.Bookings.Last());
                Assert.Equal(1, site.UsedTans);

                site.Tans[1] = "471100";
                DateTime date = DateTime.Today.AddDays(7);
                answer = dialog.Execute(Transfer(Tools.HKCSE, "<ReqdExctnDt>" + date.ToString("yyyy-MM-dd") + "</ReqdExctnDt>"));
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.Equal(date, site.Bookings.Last().Item1);
                Assert.Equal(734.56m, site.Balance);
            }
        }

        [Fact]
        public void SepaTransferFromTheAccountListedBelowADepot()
        {
            var site = new RaboBankSite { Depot = "7654321" };
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("rabokunde", "24680", out dialog, "471100").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer(Tools.HKCCS, ""));
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.Equal(984.56m, site.Balance);
            }
        }

        [Fact]
        public void SepaTransferWithCentsUnderACultureWithADecimalPoint()
        {
            var site = new RaboBankSite();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            try
            {
                using (var server = new WebSiteServer(Port, site))
                {
                    server.Start();
                    IDialog dialog;
                    Assert.True(Begin("rabokunde", "24680", out dialog, "471100").Evaluate().Success());
                    BACMessage answer = dialog.Execute(Transfer(Tools.HKCCS, "", "10.5"));
                    Assert.True(answer.Evaluate().Success(), answer.ToString());
                    Assert.Equal(1224.06m, site.Balance);

                    site.Tans[1] = "471100";
                    answer = dialog.Execute(Transfer(Tools.HKCSE, "<ReqdExctnDt>" + DateTime.Today.AddDays(7).ToString("yyyy-MM-dd") + "</ReqdExctnDt>", "0.25"));
                    Assert.True(answer.Evaluate().Success(), answer.ToString());
                    Assert.Equal(1223.81m, site.Balance);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WrongTan()
        {
            var site = new RaboBankSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("rabokunde", "24680", out dialog, "999999").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer(Tools.HKCCS, ""));
                Assert.False(answer.Evaluate().Success());
                Assert.Contains("Die eingegebene TAN ist falsch.", answer.Transactions[0].Acknowledgement.ToString());
                Assert.Equal(1234.56m, site.Balance);
                Assert.Equal(0, site.UsedTans);
            }
        }

        [Fact]
        public void WrongPin()
        {
            using (var server = new WebSiteServer(Port, new RaboBankSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("rabokunde", "11111", out dialog);
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Geheimzahl (PIN) existiert nicht", init.Transactions[0].Acknowledgement.ToString());
            }
        }
    }
}
