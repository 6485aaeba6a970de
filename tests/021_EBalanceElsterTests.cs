using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using EBalanceData;
using EBalanceElster;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;
using Microsoft.Win32;
using Xunit;
using EBilanz = Lannetra.Components.ElsterXmlLibrary.EBilanz;

namespace Tests
{
    /// <summary>
    /// The ELSTER folder is the tests' own folder: the adaptor, data server and ERiC stand-ins and their fragment are
    /// built beside Tests.dll. The module counts as current through the actuality check's developer setting.
    /// </summary>
    public class EBalanceElsterTests : IDisposable
    {
        private const string ProgKey = @"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse";
        private const string OptionsKey = @"Software\Tallatix\Elektronische Steueranmeldung\Optionen";
        private static readonly string ElsterFolder = Path.GetDirectoryName(typeof(EBalanceElsterTests).Assembly.Location);
        private readonly object _progBefore;

        public EBalanceElsterTests()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProgKey))
            {
                _progBefore = key.GetValue("Prog");
                key.SetValue("Prog", ElsterFolder);
            }

            using (RegistryKey options = Registry.CurrentUser.CreateSubKey(OptionsKey))
                options.SetValue("ActualityCheckResult", "InstallationOk");
            // The wrapper names the program that runs it (the entry assembly) to the actuality check; the test domain has none
            // until an exe has run in it, so a program beside the tests runs once (DatabaseUpdate with a one-line script).
            if (Assembly.GetEntryAssembly() == null)
            {
                string script = Path.Combine(Path.GetTempPath(), "ebalance-entry.sql");
                File.WriteAllText(script, "SELECT 1;");
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(ElsterFolder, "DatabaseUpdate.exe"),
                    new[] { "/dbPath:" + Path.Combine(Path.GetTempPath(), "ebalance-entry.db"), "/scriptPath:" + script });
            }

            // The locator keeps the ELSTER folder it first read for the process.
            typeof(InterfaceLocator).GetField("_interfaceDict", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProgKey))
            {
                if (_progBefore == null) key.DeleteValue("Prog", false); else key.SetValue("Prog", _progBefore);
            }

            Registry.CurrentUser.DeleteSubKeyTree(OptionsKey, false);
            typeof(InterfaceLocator).GetField("_interfaceDict", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// The balance sheet of the writer's tests with the tax number given, and the two files the host product writes for
        /// the transmission: the Elster metadata and the envelope (its elements without namespace, as the wrapper reads them).
        /// </summary>
        internal static string CompanyReadyToSend(string taxNumber)
        {
            string folder = EBalanceTestFolder.CreateMappedBalance();
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.idNo.type.companyId.ST13", taxNumber);
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.idNo.type.companyId.BF4", "5133");
            new XDocument(new XElement("ElsterMetaData", new XElement("PgmName", "pcbhpro"), new XElement("SteuerNr", taxNumber),
                new XElement("DatWVonJahr"), new XElement("DatWBisJahr"), new XElement("DatEndElsA"))).Save(Path.Combine(folder, FilesManager.FileElsterMetaData));

            var elster = new EBilanz.Elster();
            elster.Init(new ClientInfo
            {
                Bundesland = 5, SteuerNr = taxNumber, Firma1 = "Muster GmbH", Empfaenger = "5133", DatenLieferant = "Muster GmbH",
                Provider = new ProviderInfo { TestmerkerSetByApp = true },
                ProductInfo = new ProductInfo { HerstellerId = "74931", AppTitle = "Buchhalter", Version = "1.0", PgmId = "pcbhpro", AppId = "1" }
            }, 1, null);
            INutzdatenBlock block = elster.AddNutzdatenBlock(null, 1);
            var placeholder = new XmlDocument();
            placeholder.LoadXml("<xbrl xmlns='http://www.xbrl.org/2003/instance'><context id='c' /></xbrl>");
            block.AddNutzdatenItem(new EBilanz.EBilanzCType { Any = placeholder.DocumentElement.ChildNodes.Cast<XmlElement>().ToArray() });
            ((EBilanz.NutzdatenblockCType)block).Nutzdaten.stichtag = "20181231";
            XDocument envelope = XDocument.Parse(elster.SerializeSending(true));
            XNamespace el = "http://www.elster.de/2002/XMLSchema";
            foreach (XElement element in envelope.Descendants().Where(e => e.Name.Namespace == el))
                element.Name = element.Name.LocalName;
            envelope.Root.Attributes().Where(a => a.IsNamespaceDeclaration && a.Value == el.NamespaceName).Remove();
            envelope.Root.Add(new XAttribute(XNamespace.Xmlns + "el", el.NamespaceName));
            envelope.Root.Element("TransferHeader").Add(new XElement("Ziel"));
            envelope.Save(Path.Combine(folder, FilesManager.FileElsterReportData));
            return folder;
        }

        [Fact]
        public void ValidatesCompleteReport()
        {
            CompanyReadyToSend("5133081508159");
            Assert.Equal(string.Empty, ElsterWrapper.ValidateReport(IntPtr.Zero));
        }

        [Fact]
        public void ValidationNamesMissingMandatoryField()
        {
            CompanyReadyToSend("");
            string details = ElsterWrapper.ValidateReport(IntPtr.Zero);

            Assert.Contains("ErrorCode: 610301200", details);
            // ERiC's field id is shown under the company data's own name.
            Assert.Contains("Das Mussfeld 'Steuernummer' ist nicht gefüllt.", details);
        }

        [Fact]
        public void SendsReportAndReadsTheAnswer()
        {
            string folder = CompanyReadyToSend("5133081508159");
            string outbox = Path.Combine(ElsterFolder, "Outbox");
            if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
            string told = EBalanceTestFolder.Answering(() => ElsterWrapper.SendReportToElster(IntPtr.Zero));

            Assert.Contains("Sie haben die E-Bilanz erfolgreich versendet.", told);
            string sent = Directory.GetDirectories(outbox).Single();
            string protocol = File.ReadAllText(Path.Combine(sent, "protocol.txt"));
            Assert.Contains("Ergebnis: angenommen", protocol);
            Assert.Contains("Finanzamt: 5133", protocol);
            // The sending protocol PDF goes to the program, and a backup of the sent state is taken.
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(sent, "PdfInfoProtocol")));
            Assert.Single(Directory.GetFiles(Path.Combine(folder, "Backup"), "EBElster_*.zip"));
        }

        [Fact]
        public void SendsDirectlyThroughTheProgramsController()
        {
            CompanyReadyToSend("5133081508159");
            string outbox = Path.Combine(ElsterFolder, "Outbox");
            if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
            EBalanceCommon.Tools.RegistryTool.SetEntry(true, @"EBilanz\Optionen", "UseElsterAppAdapter", "0");
            string told;
            try
            {
                told = EBalanceTestFolder.Answering(() => ElsterWrapper.SendReportToElster(IntPtr.Zero));
            }
            finally
            {
                using (RegistryKey options = Registry.LocalMachine.OpenSubKey(@"Software\Tallatix\EBilanz\Optionen", true))
                    options.DeleteValue("UseElsterAppAdapter", false);
            }

            Assert.Contains("Sie haben die E-Bilanz erfolgreich versendet.", told);
            string sent = Directory.GetDirectories(outbox).Single();
            string protocol = File.ReadAllText(Path.Combine(sent, "protocol.txt"));
            // Accepted: the program's envelope has the tax office and the balance sheet date of the case.
            Assert.Contains("Ergebnis: angenommen", protocol);
            Assert.Contains("Bilanzstichtag: 20181231", protocol);
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(sent, "PdfInfoProtocol")));
        }

        [Fact]
        public void SendsDirectlyTheBusinessYearOfTheBalance()
        {
            CompanyReadyToSend("5133081508159");
            string outbox = Path.Combine(ElsterFolder, "Outbox");
            if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
            EBalanceCommon.Tools.RegistryTool.SetEntry(true, @"EBilanz\Optionen", "UseElsterAppAdapter", "0");
            try
            {
                EBalanceTestFolder.Answering(() => ElsterWrapper.SendReportToElster(IntPtr.Zero));
            }
            finally
            {
                using (RegistryKey options = Registry.LocalMachine.OpenSubKey(@"Software\Tallatix\EBilanz\Optionen", true))
                    options.DeleteValue("UseElsterAppAdapter", false);
            }

            // The client data come from the metadata as the balance updated them, not from the file as the host left it (empty dates).
            XElement client = XElement.Load(Path.Combine(Directory.GetDirectories(outbox).Single(), "meta.xml"));
            Assert.Equal(new DateTime(2018, 1, 1), (DateTime)client.Element("WirtschaftsjahrVon"));
            Assert.Equal(new DateTime(2018, 12, 31), (DateTime)client.Element("WirtschaftsjahrBis"));
        }

        [Fact]
        public void SendsDirectlyTheReportOfTheSecondSending()
        {
            string outbox = Path.Combine(ElsterFolder, "Outbox");
            EBalanceCommon.Tools.RegistryTool.SetEntry(true, @"EBilanz\Optionen", "UseElsterAppAdapter", "0");
            try
            {
                CompanyReadyToSend("5133081508159");
                EBalanceTestFolder.Answering(() => ElsterWrapper.SendReportToElster(IntPtr.Zero));
                CompanyReadyToSend("5133081508159");
                EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.name", "Zweite GmbH");
                if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
                EBalanceTestFolder.Answering(() => ElsterWrapper.SendReportToElster(IntPtr.Zero));
            }
            finally
            {
                using (RegistryKey options = Registry.LocalMachine.OpenSubKey(@"Software\Tallatix\EBilanz\Optionen", true))
                    options.DeleteValue("UseElsterAppAdapter", false);
            }

            // The second sending carries the report prepared for it, not the one of the first.
            string protocol = File.ReadAllText(Path.Combine(Directory.GetDirectories(outbox).Single(), "protocol.txt"));
            Assert.Contains("Unternehmen: Zweite GmbH", protocol);
        }
    }
}
