using System;
using System.Linq;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>BHWScraper (008) as its caller runs it (BACScrapers, log-in with the contract list, the contract statement DKBUM, its
    /// closing DKBKU and details DKBKD, end) against the building society's stand-in, and one wrong PIN.</summary>
    public class BHWScraperTests
    {
        private const int Port = 18098;

        private static BACContact contact;

        private static BACMessage Begin(string pin, out IDialog dialog)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("BHWScraper");
            dialog.Ticket = new BACTicket();
            contact = new BACContact { BankCode = "00000000", UserID = "1234567" };
            contact.Accounts.Add(new BACAccount("00000000", "DE12250100300012345678"));
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, contact.Authenticate(new BACSecureString(pin)), null, null);
        }

        [Fact]
        public void ContractListAndStatement()
        {
            var site = new BHWSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("24680", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());
                BACSegment contract = init.Transactions.SelectMany(t => t.ResponseSegments).Single(s => s.Type == "HIKAZ");
                Assert.Equal("DE12250100300012345678", contract["ACC2", "KIK-Leskz"]);
                Assert.Equal("1234567", contract["Kontonummer", 1]);
                Assert.Equal("Bausparvertrag", contract["Kontoart", 1]);

                var order = new BACSegment("DKBUM", 1);
                order["Kontonummer", 1] = "DE12250100300012345678";
                BACMessage answer = dialog.Execute(order, contact.Accounts[0]);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                BACSegment statement = Assert.Single(answer.Transactions[0].ResponseSegments);
                Assert.Equal(123.45m, statement["Saldo", "Wert"]);
                Assert.Equal("D", statement["Saldo", "D-C"]);
                Assert.Equal(45.10m, statement["Buchung+1", "Wert"]);
                Assert.Equal("D", statement["Buchung+1", "D-C"]);
                Assert.Equal("Tankstelle Nord", statement["Buchung+1", "Zweck"]);
                Assert.Equal("C", statement["Buchung+3", "D-C"]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void ContractClosing()
        {
            using (var server = new WebSiteServer(Port, new BHWSite()))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("24680", out dialog).Evaluate().Success());
                var order = new BACSegment("DKBKU", 1);
                order["Kontonummer", 1] = "DE12250100300012345678";
                BACMessage answer = dialog.Execute(order, contact.Accounts[0]);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                BACSegment closing = Assert.Single(answer.Transactions[0].ResponseSegments);
                Assert.Equal(-123.45m, closing["Transaktionsabschluss-1", "Umrech.Auslandswaehrung"]);
                Assert.Equal(1.85m, closing["Transaktionsabschluss-1", "Wert"]);
                Assert.Equal("D", closing["Transaktionsabschluss-1", "D-C"]);
                Assert.Equal("Bausparvertrag", closing["Transaktionsabschluss-1", "Unbekannt"]);
            }
        }

        [Fact]
        public void ContractDetails()
        {
            using (var server = new WebSiteServer(Port, new BHWSite()))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("24680", out dialog).Evaluate().Success());
                var order = new BACSegment("DKBKD", 1);
                order["Kontonummer", 1] = "DE12250100300012345678";
                BACMessage answer = dialog.Execute(order, contact.Accounts[0]);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                BACSegment details = Assert.Single(answer.Transactions[0].ResponseSegments);
                Assert.Equal(new DateTime(2015, 3, 1), details["Kontostand", "Beginn"]);
                Assert.Equal(new DateTime(2035, 3, 1), details["Kontostand", "Ende"]);
                Assert.Equal(1.5m, details["Kontostand", "Zinssatz"]);
                Assert.Equal("DE12250100300012345678", details["Kontostand", "Kontonummer"]);
                Assert.Equal(-123.45m, details["Saldo", "Wert"]);
                Assert.Equal(1.85m, details["Transaktionsabschluss", "Wert"]);
            }
        }

        [Fact]
        public void WrongPin()
        {
            using (var server = new WebSiteServer(Port, new BHWSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("11111", out dialog);
                Assert.False(init.Evaluate().Success());
                Assert.Contains("PIN falsch", init.ToString());
            }
        }
    }
}
