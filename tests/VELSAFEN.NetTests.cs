using System;
using System.IO;
using System.Text;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using Xunit;

namespace Tests
{
    public class VelsafenNetTests
    {
        private static string Text(Action<Stream> save)
        {
            var stream = new MemoryStream();
            save(stream);
            return Encoding.GetEncoding(28591).GetString(stream.ToArray());
        }

        [Fact]
        public void SegmentFromFinTSTextSavesAndLoadsBackByName()
        {
            const string text = "HKKAZ:3:6+1234567::280:12345678+N+20240101+20240131++a?+b?'c'";
            var segment = new BACSegment();
            segment.Load(Encoding.GetEncoding(28591).GetBytes(text));

            Assert.Equal("HKKAZ", segment.Type);
            Assert.Equal("1234567", segment[Tools.DE_KTF1, Tools.DE_UNTERKONTO]);
            Assert.Equal(280, segment[Tools.DE_KTF1, Tools.DE_LAENDERKENNZEICHEN]);
            Assert.Equal(false, segment[Tools.DE_KTF5, 1]);
            Assert.Equal(new DateTime(2024, 1, 31), segment[Tools.DE_END, 1]);
            Assert.Equal("a+b'c", segment["Aufsetzpunkt1", 1]);
            Assert.Equal(text, Text(segment.Save));

            // Built by name in another order, the syntax puts each element at its place.
            var built = new BACSegment(Tools.HKKAZ, 6) { Number = 3 };
            built["Aufsetzpunkt1", 1] = "a+b'c";
            built[Tools.DE_END, 1] = new DateTime(2024, 1, 31);
            built[Tools.DE_START, 1] = new DateTime(2024, 1, 1);
            built[Tools.DE_KTF5, 1] = false;
            built[Tools.DE_KTF1, Tools.DE_BLZ] = "12345678";
            built[Tools.DE_KTF1, Tools.DE_LAENDERKENNZEICHEN] = 280;
            built[Tools.DE_KTF1, Tools.DE_UNTERKONTO] = "1234567";
            Assert.Equal(text, built.ToString());
        }

        [Fact]
        public void SegmentWithoutSyntaxKeepsPositionsAndVerifyRejectsWrongTypes()
        {
            var info = new TransactionInfo(new BACSegments { new BACSegment("HISALS", 6) { Number = 5, Reference = 4, ["MaxAuftraege1", 1] = 1, ["MinSignaturen1", 1] = 1, ["Sicherheitsklasse1", 1] = 0 } }[0]);
            Assert.Equal("HISALS:5:6:4+1+1+0'", info.Segment);

            var unknown = new BACSegment();
            unknown.Load(Encoding.ASCII.GetBytes("XYZ:1:1+a:b+@3@x+y'"));
            Assert.Equal("b", unknown["1", 2]);
            Assert.Equal("x+y", Encoding.ASCII.GetString((byte[])unknown["2", 1]));
            Assert.Equal("XYZ:1:1+a:b+@3@x+y'", unknown.ToString());

            var wrong = new BACSegment();
            wrong.Load(Encoding.ASCII.GetBytes("HKKAZ:3:6+1::280:1+N+2024013X'"));
            Assert.Throws<BACException>(() => wrong.Verify());
        }

        [Fact]
        public void MessageSavesLoadsAndEvaluatesAcknowledgements()
        {
            var message = new BACMessage("D1", 2, 300);
            var order = new BACSegment(Tools.HKSAL, 6);
            order[Tools.DE_KTF1, Tools.DE_UNTERKONTO] = "1234567";
            BACTransaction transaction = message.AddTransaction(order);
            var ack = new BACSegment(Tools.HIRMS, 2);
            ack[Tools.DE_RESPONSECODE + 1, Tools.DE_VALUE2] = "0030";
            ack[Tools.DE_RESPONSECODE + 1, Tools.DE_VALUE3] = "TAN erforderlich";
            transaction.Acknowledgement = ack;
            transaction.ResponseSegments.Add(new BACSegment(Tools.HITAN, 6) { [Tools.DE_HITAN3, 1] = 4, [Tools.DE_HITAN3_Reference, 1] = "R1" });
            string text = Text(message.Save);
            Assert.Equal("HNHBK:1:3+000000000115+300+D1+2'HKSAL:2:6+1234567'HIRMS:3:2:2+0030::TAN erforderlich'HITAN:4:6:2+4++R1'HNHBS:5:1+2'", text);

            var loaded = new BACMessage();
            loaded.Load(Encoding.GetEncoding(28591).GetBytes(text));
            Assert.Equal("D1", loaded.DialogId);
            Assert.Single(loaded.Transactions);
            Assert.Equal("R1", loaded.Transactions[0].ResponseSegments[0][Tools.DE_HITAN3_Reference, 1]);
            BACEvaluateResult result = loaded.Evaluate();
            Assert.True(result.IsTanExpected());
            Assert.True(result.Success());
            Assert.Equal(30, result.GetStatusCode());
            Assert.Equal(text, Text(loaded.Save));
        }

        [Fact]
        public void StatementIsWrittenAsMT940AndParsedIntoTransactions()
        {
            var statement = new BACSwiftStatement
            {
                AccountIdentificationCode = "12345678/1234567",
                OpeningBalanceAmount = 100m, OpeningBalanceCurrencyCode = "EUR", OpeningBalanceDate = new DateTime(2024, 1, 1),
                ClosingBalanceAmount = 75.5m, ClosingBalanceCurrencyCode = "EUR", ClosingBalanceDate = new DateTime(2024, 1, 3)
            };
            var line = new BACSwiftStatementLine(statement)
            {
                ValidityDate = new DateTime(2024, 1, 2), EntryDate = new DateTime(2024, 1, 2), Amount = -24.5m,
                BusinessTransactionCode = 20, BusinessTransactionText = "UEBERWEISUNG", Name = "Stadtwerke",
                Purpose = "Abschlag Januar Kundennummer 4711 Vertrag 0815"
            };
            statement.Add(line);
            var hikaz = new BACSegment("HIKAZ", 6) { [("GebuchteUmsaetze1"), 1] = statement };

            var loaded = new BACSegment();
            loaded.Load(Encoding.GetEncoding(28591).GetBytes(hikaz.ToString()));
            string mt940 = Encoding.GetEncoding(28591).GetString((byte[])loaded["GebuchteUmsaetze1", 1]);
            Assert.Contains(":61:2401020102D24,50NMSCNONREF", mt940);

            BACSwiftStatement parsed = Assert.Single(BACSwiftStatement.Parse(mt940));
            Assert.Equal(100m, parsed.OpeningBalanceAmount);
            Assert.Equal(75.5m, parsed.ClosingBalanceAmount);
            BACSwiftStatementLine parsedLine = Assert.Single(parsed.StatementLines);
            Assert.Equal(-24.5m, parsedLine.Amount);
            Assert.Equal(new DateTime(2024, 1, 2), parsedLine.EntryDate);
            Assert.Equal(20, parsedLine.BusinessTransactionCode);
            Assert.Equal("Stadtwerke", parsedLine.Name);
            Assert.Equal(line.Purpose, parsedLine.Purpose);
        }

        [Fact]
        public void TicketCollectsFiltersAndClearsItsTrace()
        {
            var ticket = new BACTicket();
            ticket.Trace(BACMonitorTraceLevel.Error, "failed", new InvalidOperationException("boom"));
            ticket.Trace(BACMonitorTraceLevel.High, "detail");
            var message = new BACMessage();
            message.AddTransaction(new BACSegment(Tools.HKEND, 1) { [Tools.DE_DIALOG_ID, 1] = "D9" });
            var contact = new BACContact();
            contact["TAN"] = "123456";
            message.AddSignature(null, contact, contact.Authenticate(new BACSecureString("geheim1")), BACSignerRole.HBCISpecRoleIssuer);
            ticket.TraceMessage(message, "Sent");

            string log = ticket.LogText;
            Assert.Contains("Error: failed", log);
            Assert.Contains("boom", log);
            Assert.DoesNotContain("detail", log);
            Assert.Contains("HKEND:2:1+D9'", log);
            Assert.DoesNotContain("geheim1", log);
            Assert.DoesNotContain("123456", log);

            ticket.IsExtendedTraceOn = true;
            ticket.Clear();
            ticket.Trace(BACMonitorTraceLevel.High, "detail");
            Assert.Contains("detail", ticket.LogText);
            Assert.DoesNotContain("failed", ticket.LogText);
        }

        [Fact]
        public void ContactRoundTripsThroughXmlAndChecksThePin()
        {
            var contact = new BACContact { BankCode = "12345678", UserID = "kunde1", Url = "http://127.0.0.1:1/" };
            contact.Accounts.Add(new BACAccount("12345678", "1234567") { IBAN = new BlzInfo().GenerateIBAN("DE", "12345678", "1234567", null, null) });
            contact.BankData.Add(new BACSegment("HIKAZS", 6) { ["Parameter1", "Speicherzeitraum"] = 90 });
            contact.SetField("SecurityFunction", "912");

            var loaded = new BACContact();
            loaded.Load(Encoding.UTF8.GetBytes(contact.SaveToXml()));
            Assert.Equal("kunde1", loaded.UserID);
            Assert.Equal("DE09123456780001234567", loaded.Accounts[0].IBAN);
            Assert.Equal(90, loaded.Accounts[0].FindOptimalBPDSegment(Tools.HKKAZ)["Parameter1", Tools.DE_DELTADAYS]);
            Assert.Equal("912", loaded.GetActiveSecurityFunction().Id);
            Assert.Same(loaded.Accounts[0], loaded.GetExecutingAccount(new BACSegment(Tools.HKSAL, 6) { [Tools.DE_KTF1, Tools.DE_UNTERKONTO] = "01234567" }));

            var error = Assert.Throws<BACException>(() => loaded.Authenticate(new BACSecureString("123")));
            Assert.Equal(BACException.ErrorCode.WRONG_PINTAN, error.Code);
            Assert.Equal("geheim1", ((IBACSecurityPinTAN)loaded.Authenticate(new BACSecureString("geheim1"))).Pin.GetPlainString());
        }
    }
}
