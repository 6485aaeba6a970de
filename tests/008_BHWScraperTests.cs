using System.Linq;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>BHWScraper (008) as its caller runs it (BACScrapers, log-in with the contract list, end) against the
    /// building society's stand-in, and one wrong PIN.</summary>
    public class BHWScraperTests
    {
        private const int Port = 18098;

        private static BACMessage Begin(string pin, out IDialog dialog)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("BHWScraper");
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "00000000", UserID = "1234567" };
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, contact.Authenticate(new BACSecureString(pin)), null, null);
        }

        [Fact]
        public void ContractList()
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

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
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
