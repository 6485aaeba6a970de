using System;
using System.Linq;
using System.Text;
using HtmlAgilityPackExtensions;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>BankOfScotlandScraper (006) as its caller runs it (BACScrapers, the site's host given to the scraper,
    /// log-in with card number and PIN, the account list, the statement, end) against its site's stand-in, and one wrong PIN.</summary>
    public class BankOfScotlandScraperTests
    {
        private const int Port = 18172;

        private static BACMessage Begin(string card, out IDialog dialog)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper("BankOfScotlandScraper");
            ((HtmlWebScraper)dialog).Host = "mobile.scotland-bank.test";
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = "801010", UserID = "W1" };
            contact.Accounts.Add(new BACAccount("801010", "00123456"));
            var security = (BACSecurityPinTan)contact.Authenticate(new BACSecureString(card));
            security.Parameters["Password"] = card;
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, security, null, null);
        }

        [Fact]
        public void LogInAccountListAndStatement()
        {
            var site = new BankOfScotlandSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("5412345678 / 1357", out dialog);
                Assert.True(init.Evaluate().Success(), init.ToString());

                var segments = init.Transactions.SelectMany(t => t.ResponseSegments).ToList();
                BACSegment account = segments.Single(s => s.Type == "HIUPD");
                Assert.Equal("00123456", account["KTV", "Kontonummer"]);
                Assert.Equal("801010", account["KTV", "BLZ"]);
                Assert.Equal("Classic Account", account["Kontoproduktbezeichnung", 1]);
                Assert.Equal("GBP", account["Kontowährung", 1]);
                Assert.Contains("Max Muster", account.ToString());

                var order = new BACSegment(Tools.HKKAZ, 6);
                order.InsertOrderingAccount(new BACAccount("801010", "00123456"));
                order[Tools.DE_START, 1] = DateTime.Today.AddDays(-30);
                order[Tools.DE_END, 1] = DateTime.Today;
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                var statement = (BACSwiftStatement)Assert.Single(answer.Transactions[0].ResponseSegments)["Gebuchte Umsätze", 1];
                Assert.Equal(new[] { -42.10m, 1000m }, statement.StatementLines.Select(l => l.Amount).ToArray());
                Assert.Equal("Card payment Grocer", statement.StatementLines[0].Purpose);
                Assert.Equal(-250.75m, statement.ClosingBalanceAmount);
                Assert.Equal("GBP", statement.ClosingBalanceCurrencyCode);

                var hksal = new BACSegment(Tools.HKSAL, 6) { [Tools.DE_KTF5, 1] = false };
                hksal.InsertOrderingAccount(new BACAccount("801010", "00123456"));
                BACSegment balance = Assert.Single(dialog.Execute(hksal).Transactions[0].ResponseSegments);
                Assert.Equal(250.75m, balance["GebuchterSaldo1", Tools.DE_VALUE]);
                Assert.Equal("D", balance["GebuchterSaldo1", "SollHaben"]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void SepaTransferToPayee()
        {
            var site = new BankOfScotlandSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("5412345678 / 1357", out dialog).Evaluate().Success());

                const string pain = "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03'><CstmrCdtTrfInitn><PmtInf><CdtTrfTxInf><Amt><InstdAmt Ccy='EUR'>100.50</InstdAmt></Amt><Cdtr><Nm>Anna Smith</Nm></Cdtr><CdtrAcct><Id><IBAN>GB29NWBK60161331926819</IBAN></Id></CdtrAcct><RmtInf><Ustrd>Rent</Ustrd></RmtInf></CdtTrfTxInf></PmtInf></CstmrCdtTrfInitn></Document>";
                var order = new BACSegment(Tools.HKCCS, 1) { ["SEPADescriptor1", 1] = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03", ["SEPApainMessage1", 1] = Encoding.UTF8.GetBytes(pain) };
                order.InsertOrderingAccount(new BACAccount("801010", "00123456"));
                BACMessage answer = dialog.Execute(order);
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.Equal(new[] { "GB29NWBK60161331926819 100.50" }, site.Payments);

                // The payment moves the balance and is booked: the statement of the period closes with the new balance.
                var hkkaz = new BACSegment(Tools.HKKAZ, 6);
                hkkaz.InsertOrderingAccount(new BACAccount("801010", "00123456"));
                hkkaz[Tools.DE_START, 1] = DateTime.Today.AddDays(-5);
                hkkaz[Tools.DE_END, 1] = DateTime.Today;
                var statement = (BACSwiftStatement)Assert.Single(dialog.Execute(hkkaz).Transactions[0].ResponseSegments)["Gebuchte Umsätze", 1];
                Assert.Equal(new[] { -42.10m, -100.50m }, statement.StatementLines.Select(l => l.Amount).ToArray());
                Assert.StartsWith("Payment to GB29NWBK", statement.StatementLines[1].Purpose);
                Assert.Equal(-351.25m, statement.ClosingBalanceAmount);
                Assert.Equal(-208.65m, statement.OpeningBalanceAmount);

                site.Payees[0] = "GB33BUKB20201555555555";
                var refused = Assert.Throws<BACException>(() => dialog.Execute(order));
                Assert.Equal("Specified Account No is Not Available", refused.Message);
            }
        }

        [Fact]
        public void WrongPin()
        {
            using (var server = new WebSiteServer(Port, new BankOfScotlandSite()))
            {
                server.Start();
                IDialog dialog;
                var error = Assert.Throws<BACException>(() => Begin("5412345678 / 2468", out dialog));
                Assert.Equal("Login error", error.Message);
            }
        }
    }
}
