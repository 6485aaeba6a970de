using System;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>SolleBex (015) as its caller runs it (BACScrapers, log-in with the depot list, holdings HKWPD as MT535,
    /// end) against the portal's stand-in, and one wrong PIN.</summary>
    public class SolleBexTests
    {
        private const int Port = 18131;

        private static BACMessage Begin(string pin, out IDialog dialog)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("SolleBex");
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "00000000", UserID = "1234567" };
            contact.Accounts.Add(new BACAccount("00000000", "1234567"));
            var security = (BACSecurityPinTan)contact.Authenticate(new BACSecureString(pin));
            security.Parameters["pin"] = pin;
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, security, null, null);
        }

        [Fact]
        public void HoldingsOfTheDepot()
        {
            var site = new SolleBexSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("87654321", out dialog);
                BACSegment depot = init.Transactions[1].ResponseSegments.Find(s => s.Type == "HIWPA");
                Assert.NotNull(depot);
                Assert.Equal("1234567", depot["accountNumber", "accountNumber"]);

                var order = new BACSegment(Tools.HKWPD, 5);
                order.InsertOrderingAccount(new BACAccount("00000000", "1234567"));
                BACMessage answer = dialog.Execute(order);
                var holdings = (BACSwiftStatementOfHoldings)Assert.Single(answer.Transactions[0].ResponseSegments)["holdings", 1];
                Assert.Equal(BACSwiftStatementOfHoldings.SwiftTypes.MT535, holdings.SwiftType);
                Assert.Equal(2, holdings.StatementOfHoldingsEntries.Count);
                BACSwiftStatementOfHoldingsEntry first = holdings.StatementOfHoldingsEntries[0];
                Assert.Equal("DE0008474503", first.ISIN);
                Assert.Equal(98.76m, first.PricePerUnitAmount);
                Assert.Equal(90m, first.InitialPricePerUnitAmount);
                Assert.Equal(2034.56m, holdings.FinalValue);
                Assert.Equal(new DateTime(2026, 12, 1), holdings.StatementPeriod);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void HoldingsAreNotAnsweredAsMissing()
        {
            using (var server = new WebSiteServer(Port, new SolleBexSite()))
            {
                server.Start();
                IDialog dialog;
                Begin("87654321", out dialog);
                var order = new BACSegment(Tools.HKWPD, 5);
                order.InsertOrderingAccount(new BACAccount("00000000", "1234567"));
                BACMessage answer = dialog.Execute(order);
                Assert.DoesNotContain(answer.Evaluate().Codes, c => c.Key == 6010);
            }
        }

        [Fact]
        public void DepotValueIsListedInEuro()
        {
            using (var server = new WebSiteServer(Port, new SolleBexSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("87654321", out dialog);
                Assert.Equal("EUR", init.Transactions[1].ResponseSegments.Find(s => s.Type == "HIWPA")["portfolioValueCurrency", 1]);
            }
        }

        [Fact]
        public void WrongPin()
        {
            using (var server = new WebSiteServer(Port, new SolleBexSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("11111111", out dialog);
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Login seems to be incorrect.", init.ToString());
            }
        }
    }
}
