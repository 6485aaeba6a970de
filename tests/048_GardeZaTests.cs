using System;
using System.Linq;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>GardeZa (048) as its caller runs it (BACScrapers, log-in with the account list, transactions HKKAU, the
    /// statement HKEKA and its receipt HKQTG, end) against the bank's stand-in, and one wrong PIN.</summary>
    public class GardeZaTests
    {
        private const int Port = 18097;

        private static BACMessage Begin(string pin, out IDialog dialog)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("GardeZa");
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "300206270", UserID = "4711", CustomerID = "4711" };
            contact.Accounts.Add(new BACAccount("300206270", "12345678"));
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, contact.Authenticate(new BACSecureString(pin)), null, null);
        }

        [Fact]
        public void AccountsAndTransactions()
        {
            var site = new GardeZaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("12345", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());
                BACSegment account = init.Transactions.SelectMany(t => t.ResponseSegments).Single(s => s.Type == "HIUPD");
                Assert.Equal("12345678", account["accountIdentification", "accountNumber"]);

                var order = new BACSegment("HKKAU", 1);
                order.InsertOrderingAccount(new BACAccount(null, "12345678"));
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                var entries = answer.Transactions[0].ResponseSegments;
                Assert.Equal(3, entries.Count);
                Assert.Equal(2, entries[0]["creditDebit", 1]);
                Assert.Equal(DateTime.Today.AddDays(-3).ToString("dd.MM.yyyy"), entries[0]["valueDate", 1]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void TransactionsOfAnAccountWithoutStatementsAreEmpty()
        {
            var site = new GardeZaSite();
            site.Statements.Clear();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("12345", out dialog).Evaluate().Success());
                var order = new BACSegment("HKKAU", 1);
                order.InsertOrderingAccount(new BACAccount(null, "12345678"));
                BACMessage answer = dialog.Execute(order);
                Assert.Contains("Message successfully processed", answer.Transactions[0].Acknowledgement.ToString());
                Assert.Empty(answer.Transactions[0].ResponseSegments);
            }
        }

        [Fact]
        public void StatementAndReceipt()
        {
            var site = new GardeZaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("12345", out dialog).Evaluate().Success());
                var order = new BACSegment("HKKAU", 1);
                order.InsertOrderingAccount(new BACAccount(null, "12345678"));
                BACSegment row = dialog.Execute(order).Transactions[0].ResponseSegments.Last();

                order = new BACSegment("HKEKA", 1);
                order.InsertOrderingAccount(new BACAccount(null, "12345678"));
                order["accountType", 1] = row["accountType", 1];
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                BACSegment statement = Assert.Single(answer.Transactions[0].ResponseSegments);
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(Tools.HexStringToBytes((string)statement["paginationInfo", 1])));
                Assert.Contains("Tankstelle Nord\n-45,10 EUR", (string)statement["additionalInformation", 1]);

                order = new BACSegment("HKQTG", 1);
                order.InsertOrderingAccount(new BACAccount(null, "12345678"));
                order["balanceStatementEquipped", 1] = statement["balanceStatementEquipped", 1];
                answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.True(site.Statements[0].Received);
            }
        }

        [Fact]
        public void WrongPin()
        {
            using (var server = new WebSiteServer(Port, new GardeZaSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("99999", out dialog);
                Assert.False(init.Evaluate().Success());
                Assert.Contains("incorrect", init.ToString());
            }
        }
    }
}
