using System;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>MelleRix (142) as its caller runs it (BACScrapers, log-in through the redirect with the depot list,
    /// holdings HKWPD as MT535, end) against the portal's stand-in, and one wrong password.</summary>
    public class MelleRixTests
    {
        private const int Port = 18132;

        /// <summary>The scraper puts the contact's user ID into the user field and the PIN into the password field.</summary>
        private static BACMessage Begin(string password, out IDialog dialog)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("MelleRix");
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "00000000", UserID = "albekunde" };
            contact.Accounts.Add(new BACAccount("00000000", "1"));
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, contact.Authenticate(new BACSecureString(password)), null, null);
        }

        [Fact]
        public void LogInWithUserIdAndPin()
        {
            using (var server = new WebSiteServer(Port, new MelleRixSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("geheim77", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());
            }
        }

        [Fact]
        public void HoldingsOfAStockInSeveralCurrencies()
        {
            var site = new MelleRixSite();
            site.PanelPositions.Add(new MelleRixSite.CurrencyPosition { Isin = "US0378331005", Name = "Apple Inc.", Quantity = 5m, Value = 900m, Price = 180m, Currency = "EUR" });
            site.PanelPositions.Add(new MelleRixSite.CurrencyPosition { Isin = "US0378331005", Name = "Apple Inc.", Quantity = 3m, Value = 585m, Price = 195m, Currency = "USD" });
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("geheim77", out dialog).Evaluate().Success());
                var order = new BACSegment(Tools.HKWPD, 5);
                order.InsertOrderingAccount(new BACAccount("00000000", "1"));
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                var holdings = (BACSwiftStatementOfHoldings)Assert.Single(answer.Transactions[0].ResponseSegments).NativeContent;
                Assert.Equal(4, holdings.StatementOfHoldingsEntries.Count);
                Assert.Equal("US0378331005", holdings.StatementOfHoldingsEntries[3].ISIN);
                Assert.Equal(195m, holdings.StatementOfHoldingsEntries[3].PricePerUnitAmount);
                Assert.Equal("USD", holdings.StatementOfHoldingsEntries[3].PricePerUnitCurrencyCode);
            }
        }

        [Fact]
        public void HoldingsOfTheDepot()
        {
            var site = new MelleRixSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("geheim77", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());
                BACSegment depot = init.Transactions[1].ResponseSegments.Find(s => s.Type == "HIUPD");
                Assert.NotNull(depot);
                Assert.Equal("1", depot["S2090", "1.4"]);

                var order = new BACSegment(Tools.HKWPD, 5);
                order.InsertOrderingAccount(new BACAccount("00000000", "1"));
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                var holdings = (BACSwiftStatementOfHoldings)Assert.Single(answer.Transactions[0].ResponseSegments).NativeContent;
                Assert.Equal(BACSwiftStatementOfHoldings.SwiftTypes.MT535, holdings.SwiftType);
                Assert.Equal(new DateTime(2026, 12, 15), holdings.StatementPeriod);
                Assert.Equal(2, holdings.StatementOfHoldingsEntries.Count);
                BACSwiftStatementOfHoldingsEntry first = holdings.StatementOfHoldingsEntries[0];
                Assert.Equal("DE0008474503", first.ISIN);
                Assert.Equal("DekaFonds CF", first.IdentificationOfSecurities);
                Assert.Equal(new DateTime(2026, 12, 15), first.DateOfPrice);
                Assert.Equal(98.76m, first.PricePerUnitAmount);
                Assert.Equal("EUR", holdings.FinalValueCurrency);
                Assert.Equal(2034.56m, holdings.FinalValue);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void WrongPassword()
        {
            using (var server = new WebSiteServer(Port, new MelleRixSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("falsch77", out dialog);
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Die Anmeldung bei AlbeVik ist fehlgeschlagen.", init.ToString());
            }
        }
    }
}
