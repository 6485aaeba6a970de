using System;
using System.Linq;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>The credit-card scrapers, each run as its caller runs it (BACScrapers, then log-in, card balance
    /// DKKKS, card turnover DKKKU, end) against its site's stand-in, and one wrong PIN each.</summary>
    public class CardScrapersTests
    {
        private const int Port = 18094;

        /// <summary>A dialog of the scraper with the site's stand-in: the contact holds the card as its account,
        /// the security the values of the scraper's parameters (the PIN under its parameter's ID); without a card the contact
        /// holds the accounts the scraper registers at the start.</summary>
        private static BACMessage Begin(string scraper, string bankCode, string user, string card, string pin, out IDialog dialog, params string[] parameters)
        {
            BACConfig.SetOption("WebScraperBaseAddress", "http://127.0.0.1:" + Port);
            dialog = BACScrapers.GetWebScraper(scraper);
            dialog.Ticket = new BACTicket();
            var contact = new BACContact { BankCode = bankCode, UserID = user };
            if (card != null)
                contact.Accounts.Add(new BACAccount(bankCode, card));
            var security = (BACSecurityPinTan)contact.Authenticate(new BACSecureString(pin));
            for (int i = 0; i < parameters.Length; i += 2)
                security.Parameters[parameters[i]] = parameters[i + 1];
            return dialog.BeginDialog(BACDialogTypes.blzDebit, contact, security, null, null);
        }

        private static BACSegment Order(string type, string card, DateTime? from = null, DateTime? to = null)
        {
            var order = new BACSegment(type, type == Tools.HKSAL ? 6 : 1);
            order.InsertOrderingAccount(new BACAccount(null, card));
            if (type == Tools.HKSAL)
                order[Tools.DE_KTF5, 1] = false;
            if (from != null)
            {
                order[Tools.DE_START, 1] = from.Value;
                order[Tools.DE_END, 1] = to ?? DateTime.Today;
            }
            return order;
        }

        private static BACSegment Answer(IDialog dialog, BACSegment order)
        {
            BACMessage answer = dialog.Execute(order);
            Assert.True(answer.Evaluate().Success(), answer.ToString());
            return Assert.Single(answer.Transactions[0].ResponseSegments);
        }

        [Fact]
        public void PrivoRaCardBalanceAndTurnover()
        {
            var site = new PrivoRaSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("PrivoRa", "00000000", "12345678", "4711081512345678", "654321", out dialog, "password", "654321");
                Assert.True(init.Evaluate().Success(), init.ToString());

                BACSegment balance = Answer(dialog, Order(Tools.DKKKS, "4711081512345678"));
                Assert.Equal(123.45m, balance[2, 2]);
                Assert.Equal("D", balance[2, 1]);

                BACSegment turnover = Answer(dialog, Order(Tools.DKKKU, "4711081512345678", DateTime.Today.AddDays(-30)));
                Assert.Equal(45.10m, turnover["buchung1", "betrag"]);
                Assert.Equal("D", turnover["buchung1", "bdmk"]);
                Assert.Equal("Tankstelle Nord", turnover["buchung1", "Buchungstext1"]);
                Assert.Equal(DateTime.Today.AddDays(-12), turnover["buchung2", "datum"]);
                Assert.Null(turnover["buchung3", "betrag"]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void PrivoRaTurnoverOfATenDigitAccount()
        {
            var site = new PrivoRaSite();
            site.Customers[0].Cards[0].Number = "1234567890";
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("PrivoRa", "00000000", "12345678", "1234 7890", "654321", out dialog, "password", "654321").Evaluate().Success());
                BACSegment turnover = Answer(dialog, Order(Tools.DKKKU, "1234 7890", DateTime.Today.AddDays(-30)));
                Assert.Equal(45.10m, turnover["buchung1", "betrag"]);
            }
        }

        [Fact]
        public void PrivoRaWrongPin()
        {
            using (var server = new WebSiteServer(Port, new PrivoRaSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("PrivoRa", "00000000", "12345678", "4711081512345678", "111111", out dialog, "password", "111111");
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Vertragsnummer oder PIN falsch", init.Transactions[0].Acknowledgement.ToString());
            }
        }
        [Fact]
        public void MelraRixCardBalanceAndTurnover()
        {
            var site = new MelraRixSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("MelraRix", "70050000", "kunde7", "4711081512345678", "geheim12", out dialog, "password", "geheim12");
                Assert.True(init.Evaluate().Success(), init.ToString());

                BACSegment balance = Answer(dialog, Order(Tools.HKSAL, "4711081512345678"));
                Assert.Equal(123.45m, balance["balance", "amount"]);
                Assert.Equal("D", balance["balance", "shift"]);

                BACSegment turnover = Answer(dialog, Order(Tools.DKKKU, "4711081512345678", DateTime.Today.AddDays(-30)));
                Assert.Equal(78.35m, turnover["stla.1", "value"]);
                Assert.Equal("D", turnover["stla.1", "shift"]);
                Assert.Equal("Buchhandlung am Markt", turnover["stla.1", "textkey"]);
                Assert.Equal(DateTime.Today.AddDays(-3), turnover["stla.2", "bookdate"]);
                Assert.Equal(DateTime.Today.AddDays(-2), turnover["stla.2", "postdate"]);
                Assert.Null(turnover["stla.3", "value"]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void MelraRixBalanceKeepsBookedAndPendingAmountApart()
        {
            var site = new MelraRixSite();
            site.Customers[0].Cards[0].Pending = -15.50m;
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("MelraRix", "70050000", "kunde7", "4711081512345678", "geheim12", out dialog, "password", "geheim12").Evaluate().Success());
                BACSegment balance = Answer(dialog, Order(Tools.HKSAL, "4711081512345678"));
                Assert.Equal(-123.45m, balance["booked", "amount"]);
                Assert.Equal(-15.50m, balance["pending", "amount"]);
            }
        }

        [Fact]
        public void MelraRixWrongPassword()
        {
            using (var server = new WebSiteServer(Port, new MelraRixSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("MelraRix", "70050000", "kunde7", "4711081512345678", "falsch12", out dialog, "password", "falsch12");
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Fehler bei Eingabe von User ID und Password.", init.Transactions[0].Acknowledgement.ToString());
            }
        }
        [Fact]
        public void MilesAndMoreCardBalanceAndTurnover()
        {
            var site = new MilesAndMoreSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("MilesAndMoreKKScraper", "00000000", "mmkunde", "5678", "geheim9", out dialog, ParameterInfo.ParameterUserID, "geheim9");
                Assert.True(init.Evaluate().Success(), init.ToString());
                BACSegment card = Assert.Single(init.Transactions[1].ResponseSegments, s => s.Type == "HKKTU");
                Assert.Equal("5678", card[1, 2]);

                BACSegment balance = Answer(dialog, Order(Tools.DKKKS, "5678"));
                Assert.Equal(1876.55m, balance[2, 1]);
                Assert.Equal("C", balance[2, 2]);
                Assert.Equal(2000m, balance[3, 1]);

                BACSegment turnover = Answer(dialog, Order(Tools.DKKKU, "5678", DateTime.Today.AddDays(-30)));
                Assert.Equal(123.45m, turnover[4, 1]);
                Assert.Equal("D", turnover[4, 2]);
                const string first = "StatementOfAccountRecordTransactionFieldGroup1", second = "StatementOfAccountRecordTransactionFieldGroup2";
                Assert.Equal(78.35m, turnover[first, 9]);
                Assert.Equal("D", turnover[first, 11]);
                Assert.Equal("Buchhandlung am Markt", turnover[first, 12]);
                Assert.Equal(DateTime.Today.AddDays(-3), turnover[second, 4]);
                Assert.Null(turnover["StatementOfAccountRecordTransactionFieldGroup3", 9]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void MilesAndMoreLogsInWithThePinWhenItsUserParameterHoldsTheUserName()
        {
            using (var server = new WebSiteServer(Port, new MilesAndMoreSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("MilesAndMoreKKScraper", "00000000", "mmkunde", "5678", "geheim9", out dialog, ParameterInfo.ParameterUserID, "mmkunde");
                Assert.True(init.Evaluate().Success(), init.ToString());
            }
        }

        [Fact]
        public void MilesAndMoreWrongPassword()
        {
            using (var server = new WebSiteServer(Port, new MilesAndMoreSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("MilesAndMoreKKScraper", "00000000", "mmkunde", "5678", "falsch9", out dialog, ParameterInfo.ParameterUserID, "falsch9");
                Assert.False(init.Evaluate().Success());
                Assert.Contains(VELSAFEN.Web.Exceptions.BACErrorTexts.ErrorMsgUnknownUserIDOrPIN, init.Transactions[0].Acknowledgement.ToString());
            }
        }
        [Fact]
        public void TorvaNoCardBalanceAndTurnover()
        {
            var site = new TorvaNoSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("TorvaNo", "00000000700", "elvikunde", "661234567890123", "12345678", out dialog, "TAN", "12345678");
                Assert.True(init.Evaluate().Success(), init.ToString());
                BACSegment card = Assert.Single(init.Transactions[1].ResponseSegments, s => s.Type == "HITAB");
                Assert.Equal("Elvibex Gold Card", card["4", 1]);

                BACSegment balance = Answer(dialog, Order(Tools.HKSAL, "661234567890123"));
                Assert.Equal(123.45m, balance["6", "1.2"]);
                Assert.Equal("D", balance["6", "1.1"]);

                BACSegment turnover = Answer(dialog, Order(Tools.DKKKU, "661234567890123", DateTime.Today.AddDays(-30)));
                Assert.Equal(78.35m, turnover["STLZ1", "3.2"]);
                Assert.Equal("D", turnover["STLZ1", "3.3"]);
                Assert.Equal("Buchhandlung am Markt", turnover["STLZ1", "4.1"]);
                Assert.Equal(DateTime.Today.AddDays(-2), turnover["STLZ2", "2.2"]);
                Assert.Null(turnover["STLZ3", "3.2"]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOffs);
            }
        }

        [Fact]
        public void TorvaNoWrongPassword()
        {
            using (var server = new WebSiteServer(Port, new TorvaNoSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("TorvaNo", "00000000700", "elvikunde", "661234567890123", "87654321", out dialog, "TAN", "87654321");
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Benutzer-ID oder Passwort ist nicht korrekt.", init.Transactions[0].Acknowledgement.ToString());
            }
        }
        [Fact]
        public void SolleRexCardBalanceAndTurnover()
        {
            var site = new SolleRexSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("SolleRex", "00000000", "123456789012", null, "54321", out dialog, "Kartennummer", "54321");
                Assert.True(init.Evaluate().Success(), init.ToString());

                BACSegment balance = Answer(dialog, Order(Tools.HKSAL, "4711081512345678"));
                Assert.Equal(123.45m, balance["SaldoMaster", "Saldo (ohne evtl. Komma)"]);
                Assert.Equal("D", balance["SaldoMaster", "Saldo-Betrag"]);
                Assert.Equal("Visa Card", balance["Kontoart", 1]);

                BACSegment turnover = Answer(dialog, Order(Tools.DKKKU, "4711081512345678", DateTime.Today.AddDays(-30)));
                const string item = "Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems";
                Assert.Equal(123.45m, turnover["Saldo_auf_Kartengeld_CardAccounting_ItemAmounts1", "Saldo (ohne evtl. Komma)"]);
                Assert.Equal(78.35m, turnover[item + "1", "Amount"]);
                Assert.Equal("D", turnover[item + "1", "Indicator"]);
                Assert.Equal("Buchhandlung am Markt", turnover[item + "1", "AdditionalTransactionInformation"]);
                Assert.Equal(DateTime.Today.AddDays(-2), turnover[item + "2", "EntryDate"]);
                Assert.Equal(DateTime.Today.AddDays(-3), turnover[item + "2", "TransactionDate"]);
                Assert.Null(turnover[item + "3", "Amount"]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void SolleRexWrongCardNumber()
        {
            using (var server = new WebSiteServer(Port, new SolleRexSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("SolleRex", "00000000", "123456789012", "4711081512345678", "54320", out dialog, "Kartennummer", "54320");
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Your credentials could not be verified.", init.Transactions[0].Acknowledgement.ToString());
            }
        }
        [Fact]
        public void BarclaycardCardBalanceAndTurnover()
        {
            var site = new BarclaycardSite();
            using (var server = new WebSiteServer(Port, site))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("BarclaycardScraper", "00000000", "barcli", "4711081512345678", "kartenpin8", out dialog, "PASSWORD", "kartenpin8");
                Assert.True(init.Evaluate().Success(), init.ToString());

                BACSegment balance = Answer(dialog, Order(Tools.DKKKS, "4711081512345678"));
                Assert.Equal(123.45m, balance[BACCommunicationStructureElement.RespMessageHIKAS, BACTagDescription.BPDExtendedFieldCurrency]);
                Assert.Equal("D", balance[BACCommunicationStructureElement.RespMessageHIKAS, BACTagDescription.BPDExtendedFieldCurrencyType]);
                Assert.Equal(1876.55m, balance[BACTagDescription.FirmenColl, BACTagDescription.BPDExtendedFieldCurrency]);

                // booked turnovers come from the period's CSV, pending ones (after the statement) from the page
                BACSegment turnover = Answer(dialog, Order(Tools.DKKKU, "4711081512345678", DateTime.Today.AddDays(-30)));
                const string first = BACTagDescription.MT940Field1 + "1", second = BACTagDescription.MT940Field1 + "2";
                Assert.Equal(123.45m, turnover[BACCommunicationStructureElement.RespMessageHIKAZ, BACTagDescription.BPDExtendedFieldCurrency]);
                Assert.Equal(78.35m, turnover[first, BACTagDescription.BPDExtendedFieldCurrency]);
                Assert.Equal("D", turnover[first, BACTagDescription.BPDExtendedFieldCurrencyFinalCurrency]);
                Assert.Equal("Buchhandlung am Markt", turnover[first, BACTagDescription.BPDGVVersion]);
                Assert.Equal(true, turnover[first, BACTagDescription.BPDMaxMsgSizeSummary]);
                Assert.Equal(45.10m, turnover[second, BACTagDescription.BPDExtendedFieldCurrency]);
                Assert.Equal(DateTime.Today.AddDays(-2), turnover[second, BACTagDescription.BPDExtendedFieldAccountID]);
                Assert.Equal(false, turnover[second, BACTagDescription.BPDMaxMsgSizeSummary]);
                Assert.Null(turnover[BACTagDescription.MT940Field1 + "3", BACTagDescription.BPDExtendedFieldCurrency]);

                dialog.Disconnect();
                Assert.Equal(1, site.LogOuts);
            }
        }

        [Fact]
        public void BarclaycardWrongPassword()
        {
            using (var server = new WebSiteServer(Port, new BarclaycardSite()))
            {
                server.Start();
                IDialog dialog;
                BACMessage init = Begin("BarclaycardScraper", "00000000", "barcli", "4711081512345678", "kartenpin9", out dialog, "PASSWORD", "kartenpin9");
                Assert.False(init.Evaluate().Success());
                Assert.Contains("Das Passwort oder Signatur ist falsch!", init.Transactions[0].Acknowledgement.ToString());
            }
        }
        [Fact]
        public void MilesAndMoreTurnoverOfAPeriodWithoutBookingsIsANotice()
        {
            using (var server = new WebSiteServer(Port, new MilesAndMoreSite()))
            {
                server.Start();
                IDialog dialog;
                Assert.True(Begin("MilesAndMoreKKScraper", "00000000", "mmkunde", "5678", "geheim9", out dialog, ParameterInfo.ParameterUserID, "geheim9").Evaluate().Success());
                BACMessage answer = dialog.Execute(Order(Tools.DKKKU, "5678", DateTime.Today.AddDays(-60), DateTime.Today.AddDays(-20)));
                Assert.True(answer.Evaluate().Success(), answer.ToString());
                Assert.Empty(answer.Transactions[0].ResponseSegments);
                Assert.Contains("0590", answer.Transactions[0].Acknowledgement.ToString());
                Assert.Contains("Keine Bewegungsdaten", answer.Transactions[0].Acknowledgement.ToString());
            }
        }
        [Fact]
        public void PdfContentOfAStatementPageReadsAsTextOperators()
        {
            byte[] page = System.Text.Encoding.ASCII.GetBytes("q\nBT\n/F1 9 Tf\n56 700 Td\n(Kontostand 1.234,56 EUR) Tj\n[(Tank) -250 (stelle)] TJ\nET\nBT\n(Fusszeile) Tj\nET\n");
            var ops = VELSAFEN.Web.Scraper.PDF.PDFContentReader.ParseContent(page, "BT", null, true);
            Assert.Equal(new[] { "Tf", "Td", "Tj", "TJ", "ET" }, ops.Select(o => o.Operator).ToArray());
            Assert.Equal(56.0, ops[1].Argument<double>(0));
            Assert.Equal("Kontostand 1.234,56 EUR", ops[2].Argument<string>(0));
            Assert.Equal("Tank stelle", ops[3].Argument<string>(0));
            // A from marker that is not on the page reads from the start, up to the to marker.
            ops = VELSAFEN.Web.Scraper.PDF.PDFContentReader.ParseContent(page, "Kein Marker", "ET");
            Assert.Equal(new[] { "q", "BT", "Tf", "Td", "Tj", "TJ", "ET" }, ops.Select(o => o.Operator).ToArray());
        }
    }
}
