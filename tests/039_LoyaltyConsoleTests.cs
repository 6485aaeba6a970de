using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using Stubs.BankServer;
using Stubs.WebSites;
using VELSAFEN.Net;
using Xunit;

namespace Tests
{
    /// <summary>Sessions of LoyaltyConsole (one Base64 XML request per line) against the bank and web-site stand-ins.</summary>
    public class LoyaltyConsoleTests : IDisposable
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly BankServer bank;
        private readonly WebSiteServer sites;
        private readonly Process console;

        public LoyaltyConsoleTests()
        {
            bank = new BankServer(new Uri(VelsafenWebScraperTests.ConsoleSetting("BankServerAddress")).Port, AccountBook.CreateDefault()) { Sms = new StringWriter() };
            bank.Start();
            sites = new WebSiteServer(new Uri(VelsafenWebScraperTests.ConsoleSetting("WebScraperBaseAddress")).Port, new DeutschlandCardSite(), new FlyingBlueSite());
            sites.Start();
            console = Process.Start(new ProcessStartInfo("mono", "\"" + VelsafenWebScraperTests.ConsoleExe + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            });
        }

        public void Dispose()
        {
            if (!console.HasExited)
                console.Kill();
            bank.Dispose();
            sites.Dispose();
        }

        private XmlDocument Send(string xml)
        {
            console.StandardInput.WriteLine(Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
            console.StandardInput.Flush();
            string line = console.StandardOutput.ReadLine();
            var doc = new XmlDocument();
            doc.Load(new MemoryStream(Convert.FromBase64String(line)));
            return doc;
        }

        private static string Decode(XmlDocument response, string name, Encoding encoding)
        {
            string value = Tools.GetNodeString(response.DocumentElement, name);
            return value == null ? null : encoding.GetString(Convert.FromBase64String(value));
        }

        private static string Base64(Action<Stream> save)
        {
            var stream = new MemoryStream();
            save(stream);
            return Convert.ToBase64String(stream.ToArray());
        }

        private static string ContactRequest(string pin)
        {
            var contact = new BACContact { BankCode = "12345678", UserID = "kunde1", Url = "https://fints.testbank.example/fints" };
            contact.SetField("SecurityFunction", "912");
            return "<Connect><Contact>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(contact.SaveToXml())) + "</Contact><Pin>" + pin + "</Pin><Ticket>1</Ticket></Connect>";
        }

        private static string Segment(BACSegment segment)
        {
            return "<ExecuteSegment><Segment>" + Base64(segment.Save) + "</Segment><Ticket>1</Ticket></ExecuteSegment>";
        }

        [Fact]
        public void BankSessionWithBalanceStatementAndTwoStepTransfer()
        {
            XmlDocument connect = Send(ContactRequest("geheim1"));
            string init = Decode(connect, "Message", Latin1);
            Assert.Contains("HIRMG:2:2+0010::Nachricht entgegengenommen.'", init);
            Assert.Contains("HIUPD:", init);
            Assert.DoesNotContain("geheim1", init);
            Assert.Contains("Sent: HNHBK", Decode(connect, "Ticket", Encoding.UTF8));

            var hksal = new BACSegment(Tools.HKSAL, 6) { [Tools.DE_KTF1, Tools.DE_UNTERKONTO] = "1234567", [Tools.DE_KTF1, Tools.DE_BLZ] = "12345678", [Tools.DE_KTF5, 1] = false };
            Assert.Contains("+C:2700,01:EUR:", Decode(Send(Segment(hksal)), "Message", Latin1));

            var hkkaz = new BACSegment(Tools.HKKAZ, 6) { [Tools.DE_KTF1, Tools.DE_UNTERKONTO] = "1234567", [Tools.DE_KTF5, 1] = false, [Tools.DE_START, 1] = DateTime.Today.AddDays(-30) };
            var statementMessage = new BACMessage();
            statementMessage.Load(Latin1.GetBytes(Decode(Send(Segment(hkkaz)), "Message", Latin1)));
            byte[] mt940 = (byte[])statementMessage.Transactions[0].ResponseSegments[0]["GebuchteUmsaetze1", 1];
            var statement = Assert.Single(VELSAFEN.Net.Swift.BACSwiftStatement.Parse(Latin1.GetString(mt940)));
            Assert.Equal(new[] { 2500m, -750m, -49.99m }, statement.StatementLines.ConvertAll(l => l.Amount).ToArray());

            const string pain = "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03'><CstmrCdtTrfInitn><PmtInf><CdtTrfTxInf><Amt><InstdAmt Ccy='EUR'>100.00</InstdAmt></Amt><Cdtr><Nm>Max Muster</Nm></Cdtr><CdtrAcct><Id><IBAN>DE02120300000000202051</IBAN></Id></CdtrAcct><RmtInf><Ustrd>Geschenk</Ustrd></RmtInf></CdtTrfTxInf></PmtInf></CstmrCdtTrfInitn></Document>";
            var hkccs = new BACSegment(Tools.HKCCS, 1) { [Tools.DE_KTF1, "IBAN"] = "DE09123456780001234567", [Tools.DE_KTF1, "BIC"] = "TESTDEFFXXX", ["SEPADescriptor1", 1] = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03", ["SEPApainMessage1", 1] = Encoding.UTF8.GetBytes(pain) };
            string challenge = Decode(Send(Segment(hkccs)), "Message", Latin1);
            Assert.Contains("0030::Auftrag empfangen", challenge);

            string wrong = Decode(Send("<FinishTwoStepTransaction><Message>" + Convert.ToBase64String(Latin1.GetBytes(challenge)) + "</Message><Tan>000000</Tan></FinishTwoStepTransaction>"), "Message", Latin1);
            Assert.Contains("9941::TAN ungültig.", wrong);
            Assert.DoesNotContain(":000000'", wrong);
            string done = Decode(Send("<FinishTwoStepTransaction><Message>" + Convert.ToBase64String(Latin1.GetBytes(challenge)) + "</Message><Tan>" + bank.LastTan + "</Tan></FinishTwoStepTransaction>"), "Message", Latin1);
            Assert.Contains("0020::Auftrag ausgeführt.", done);
            Assert.Contains("+C:2600,01:EUR:", Decode(Send(Segment(hksal)), "Message", Latin1));

            XmlDocument disconnect = Send("<Disconnect/>");
            Assert.Null(Decode(disconnect, "ErrorMessage", Encoding.UTF8));
            Assert.Contains("0100::Dialog beendet.", Decode(disconnect, "Ticket", Encoding.UTF8));
            Assert.NotNull(Decode(Send(Segment(hksal)), "ErrorMessage", Encoding.UTF8));
        }

        [Fact]
        public void WrongPinIsRefusedByTheBankOrByThePinRules()
        {
            Assert.Contains("9931::PIN falsch", Decode(Send(ContactRequest("falsch1")), "Message", Latin1));
            Assert.Contains("PIN does not meet the rules", Decode(Send(ContactRequest("123")), "ErrorMessage", Encoding.UTF8));
        }

        [Fact]
        public void LoyaltyTransactionsRunTheTargetsAndUnknownCommandEndsTheConsole()
        {
            XmlDocument answer = Send("<LoyaltyTransaction><DeutschlandCardTarget><Balance><Parameters><username>kunde@example.org</username><password>12345678</password></Parameters></Balance></DeutschlandCardTarget><Ticket>1</Ticket></LoyaltyTransaction>");
            Assert.Contains("<Amount>1265</Amount>", Decode(answer, "Response", Encoding.UTF8));
            Assert.Contains("DeutschlandCardTarget", Decode(answer, "Ticket", Encoding.UTF8));
            answer = Send("<LoyaltyTransaction><FlyingBlueTarget><Turnover><Parameters><cardNumber>1234567890</cardNumber><password>654321</password></Parameters></Turnover></FlyingBlueTarget></LoyaltyTransaction>");
            Assert.Contains("<Amount>2500</Amount>", Decode(answer, "Response", Encoding.UTF8));
            answer = Send("<LoyaltyTransaction><NoSuchTarget><Balance><Parameters/></Balance></NoSuchTarget></LoyaltyTransaction>");
            Assert.Equal("LoyaltyTarget NoSuchTarget not found", Decode(answer, "ErrorMessage", Encoding.UTF8));

            console.StandardInput.WriteLine(Convert.ToBase64String(Encoding.UTF8.GetBytes("<Reboot/>")));
            console.StandardInput.Flush();
            Assert.Null(console.StandardOutput.ReadLine());
            console.WaitForExit();
            Assert.Equal(1, console.ExitCode);
        }
    }
}
