using System.Linq;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>RaboBankScraper (139) as its caller runs it (BACScrapers, log-in with the account list, end) against the
    /// stand-in of www.rabo-direkt.de, and one wrong PIN.</summary>
    public class RaboBankScraperTests
    {
        private const int Port = 18171;

        private static BACMessage Begin(string user, string pin, out IDialog dialog)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("RaboBankScraper");
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "30060601", UserID = user };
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
