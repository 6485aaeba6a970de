using System;
using System.Linq;
using System.Text;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>The broker scraper dorteTia (part 140), run as its caller runs it (BACScrapers, log-in with
    /// user ID and customer ID, accounts, statement, holdings, SEPA transfer with TAN, end) against the site's stand-in, one
    /// wrong customer ID, one wrong TAN and one TAN that is no number.</summary>
    public class DorteTiaTests
    {
        private const int Port = 18107;

        private static BACMessage Begin(string customerID, out IDialog dialog, string tan = null)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("dorteTia");
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "00000000", UserID = "broker1" };
            contact["TAN"] = tan;
            contact.Accounts.Add(new BACAccount("00000000", "1234567001"));
            contact.Accounts.Add(new BACAccount("00000000", "1234567"));
            var security = (BACSecurityPinTan)contact.Authenticate(new BACSecureString(customerID));
            security.Parameters["customerID"] = customerID;
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, security, null, null);
        }

        [Fact]
        public void DorteTiaLogInAccountsStatementAndLogOut()
        {
            var site = new DorteTiaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("K123456", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());
                var upds = init.Transactions.SelectMany(t => t.ResponseSegments).Where(s => s.Type == "HIUPD").ToList();
                Assert.Equal(new[] { "1234567", "1234567001", "1234567002" }, upds.Select(u => (string)u[4, 1]));
                Assert.Equal("Tagesgeld", upds[2][5, 1]);

                var order = new BACSegment(Tools.HKKAZ, 5);
                order.InsertOrderingAccount(new BACAccount(null, "1234567001"));
                order[Tools.DE_START, 1] = DateTime.Today.AddDays(-30);
                order[Tools.DE_END, 1] = DateTime.Today;
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                var statement = (VELSAFEN.Net.Swift.BACSwiftStatement)Assert.Single(answer.Transactions[0].ResponseSegments)[2, 1];
                Assert.Equal(new[] { 45.10m, -1200.00m }, statement.StatementLines.Select(l => l.Amount));
                Assert.Equal("Ertrag Fonds 0815", statement.StatementLines[0].PurposeLines[0]);
                Assert.Equal(DateTime.Today.AddDays(-3), statement.StatementLines[1].EntryDate);
                Assert.Equal(2500.75m, statement.ClosingBalanceAmount);
                Assert.Equal(3655.65m, statement.OpeningBalanceAmount);

                // without a start date: the days back of the BPD (HIKAZS, 90)
                order = new BACSegment(Tools.HKKAZ, 5);
                order.InsertOrderingAccount(new BACAccount(null, "1234567001"));
                answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                statement = (VELSAFEN.Net.Swift.BACSwiftStatement)Assert.Single(answer.Transactions[0].ResponseSegments)[2, 1];
                Assert.Equal(3, statement.StatementLines.Count);

                var hksal = new BACSegment(Tools.HKSAL, 6) { [Tools.DE_KTF5, 1] = false };
                hksal.InsertOrderingAccount(new BACAccount("00000000", "1234567001"));
                BACSegment balance = Assert.Single(dialog.Execute(hksal).Transactions[0].ResponseSegments);
                Assert.Equal(2500.75m, balance["GebuchterSaldo1", Tools.DE_VALUE]);
                Assert.Equal("C", balance["GebuchterSaldo1", "SollHaben"]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void DorteTiaHoldings()
        {
            using (var server = new WebSiteServer(Port, new DorteTiaSite()))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog).Evaluate().Success());
                var order = new BACSegment(Tools.HKWPD, 5);
                order.InsertOrderingAccount(new BACAccount(null, "1234567"));
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                var holdings = (VELSAFEN.Net.Swift.BACSwiftStatementOfHoldings)Assert.Single(answer.Transactions[0].ResponseSegments)[2, 1];
                Assert.Equal(new[] { "DE0001234567", "DE0007654321" }, holdings.StatementOfHoldingsEntries.Select(e => e.ISIN));
                Assert.Equal(4000m, holdings.StatementOfHoldingsEntries[1].SecuritiesQuantity);
                Assert.Equal(1000m, holdings.StatementOfHoldingsEntries[1].BlockedSecuritiesQuantity);
                Assert.Equal(150.00m, holdings.StatementOfHoldingsEntries[0].PricePerUnitAmount);
            }
        }

        private static BACSegment Transfer(string amount = "250", string purpose = "Auszahlung")
        {
            string pain = "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03'><CstmrCdtTrfInitn><PmtInf><CdtTrfTxInf><Amt><InstdAmt Ccy='EUR'>" + amount + "</InstdAmt></Amt>" +
                "<Cdtr><Nm>Max Muster</Nm></Cdtr><CdtrAcct><Id><IBAN>DE89370400440532013000</IBAN></Id></CdtrAcct><RmtInf><Ustrd>" + purpose + "</Ustrd></RmtInf></CdtTrfTxInf></PmtInf></CstmrCdtTrfInitn></Document>";
            var order = new BACSegment(Tools.HKCCS, 1) { ["SEPADescriptor1", 1] = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03", ["SEPApainMessage1", 1] = Encoding.UTF8.GetBytes(pain) };
            order.InsertOrderingAccount(new BACAccount(null, "1234567001"));
            return order;
        }

        [Fact]
        public void DorteTiaSepaTransferWithTan()
        {
            var site = new DorteTiaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog, "123456").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer());
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.Equal(2250.75m, site.CashAccounts[0].Item3);
                Assert.Equal(Tuple.Create(DateTime.Today, "Überweisung", "Auszahlung", -250m), site.Bookings.Last());
            }
        }

        [Fact]
        public void DorteTiaTransferAboveTheBalanceShowsTheSitesMessage()
        {
            var site = new DorteTiaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog, "123456").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer("3000"));
                Assert.Contains("Der Betrag übersteigt den Kontostand", answer.Transactions[0].Acknowledgement.ToString());
                Assert.Equal(2500.75m, site.CashAccounts[0].Item3);
            }
        }

        [Fact]
        public void DorteTiaTransferGoesToTheRecipientBesideAnEmptyPlaceholder()
        {
            var site = new DorteTiaSite { RecipientPlaceholder = "Bitte wählen" };
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog, "123456").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer());
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.Equal(2250.75m, site.CashAccounts[0].Item3);
            }
        }

        [Fact]
        public void DorteTiaShortPurposeAfterALongOneIsBookedAlone()
        {
            var site = new DorteTiaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog, "123456").Evaluate().Success());
                Assert.True(dialog.Execute(Transfer("10", "Rechnung 4711 vom Januar und Februar")).Evaluate().Success());
                Assert.True(dialog.Execute(Transfer("20", "Miete")).Evaluate().Success());
                Assert.Equal(Tuple.Create(DateTime.Today, "Überweisung", "Miete", -20m), site.Bookings.Last());
            }
        }

        [Fact]
        public void DorteTiaExecutedTransferIsAcknowledgedAsSuccessful()
        {
            using (var server = new WebSiteServer(Port, new DorteTiaSite()))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog, "123456").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer());
                Assert.Contains("Vorgang erfolgreich abgeschlossen", answer.Acknowledgement.ToString());
            }
        }

        [Fact]
        public void DorteTiaTransferWithWrongTanIsRefused()
        {
            var site = new DorteTiaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog, "999999").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer());
                Assert.Contains("Die Überweisung wurde abgelehnt.", answer.ToString());
                Assert.Equal(2500.75m, site.CashAccounts[0].Item3);
            }
        }

        [Fact]
        public void DorteTiaTanNoNumber()
        {
            var site = new DorteTiaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("K123456", out dialog, "12ab").Evaluate().Success());
                BACMessage answer = dialog.Execute(Transfer());
                Assert.Contains("Cancel:Die Transaktion wurde nicht ausgeführt.", answer.Transactions[0].Acknowledgement.ToString());
                Assert.Equal(2500.75m, site.CashAccounts[0].Item3);
            }
        }

        [Fact]
        public void DorteTiaWrongCustomerID()
        {
            using (var server = new WebSiteServer(Port, new DorteTiaSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("K999999", out dialog);
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Die Anmeldedaten sind nicht korrekt.", init.ToString());
            }
        }
    }
}
