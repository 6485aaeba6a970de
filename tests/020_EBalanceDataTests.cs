using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using EBalanceData;
using EBalanceData.Common;
using EBalanceData.Migration;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    public class EBalanceDataTests
    {
        private const string LegalStatus = "de-gcd_genInfo.company.id.legalStatus";
        private const string StatementTypeId = "de-gcd_genInfo.report.id.statementType";
        private const string AccountingStandard = "de-gcd_genInfo.report.id.accountingStandard";

        private static string OpenNew(int year = 2018)
        {
            string folder = EBalanceTestFolder.Create(EBalanceTestFolder.NewRoot(), year);
            EBalanceTestFolder.Open(folder);
            return folder;
        }

        [Fact]
        public void CreatesWorkingFolderForCompanyAndYearFromTemplates()
        {
            string folder = OpenNew();

            Assert.Equal("Muster GmbH", BasicData.CompanyName);
            Assert.Equal("6.1", BasicData.VersionFromBasicYear);
            Assert.EndsWith(Path.Combine("EBalance", "templateData", "6.1"), FilesManager.GetTemplateFolder(true));
            // The bookkeeping's company name and fiscal year are taken over into the company data.
            Assert.Equal("Muster GmbH", GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.name", "").Value);
            Assert.Equal("31.12.2018", GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearEnd", "").Value);
            // The company data file is written encrypted, and read back through the cryptor.
            string report = Path.Combine(folder, FilesManager.FileReportData);
            Assert.Throws<XmlException>(() => XDocument.Load(report));
            Assert.Contains(FilesManager.GetReportData().Descendants("Value"), v => (string)v.Attribute("Value") == "Muster GmbH");
        }

        [Fact]
        public void SavesAndLoadsCompanyData()
        {
            string folder = OpenNew();
            EBalanceTestFolder.SetGcd(LegalStatus, "de-gcd_genInfo.company.id.legalStatus.legalStatus.GmbH");
            EBalanceTestFolder.SetGcd(StatementTypeId, "de-gcd_genInfo.report.id.statementType.statementType.E");
            EBalanceTestFolder.SetGcd(AccountingStandard, "de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM");

            EBalanceTestFolder.Open(folder);
            GcdElementsRepository gcd = GcdElementsRepository.Instance;
            Assert.Equal(LegalForms.KSt, gcd.GetLegalForms());
            Assert.Equal(StatementType.Closing, gcd.GetStatementType());
            Assert.Equal(AccountingType.Trade, gcd.GetAccountingType());
            Assert.Equal(AmountType.ClosingBalanceHR, gcd.GetAmountType());
            // Bilanz and GuV are preselected in the template; the income statement is there for a closing statement.
            Assert.Equal(SectionType.BalanceSheet | SectionType.IncomeStatement, gcd.GetAvailableSections());
        }

        [Fact]
        public void SavesAndLoadsBalancePositionCorrection()
        {
            string folder = OpenNew();
            EBalanceTestFolder.SetGcd(LegalStatus, "de-gcd_genInfo.company.id.legalStatus.legalStatus.GmbH");
            CorrectionElementsRepository.Instance.SaveOrUpdate(new CorrectionElement
                { Id = "de-gaap-ci_bs.ass.fixAss", Value = 1234.50m, CorrectionType = CorrectionType.Correction, Comment = "Inventur" });

            EBalanceTestFolder.Open(folder);
            CorrectionElementsRepository.Instance.Init();
            GaapElement fixAss = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.ass.fixAss");
            Assert.Equal(1234.50m, fixAss.Correction);
            Assert.Equal("Inventur", fixAss.Comment);
            Assert.Equal(SectionType.BalanceSheet, fixAss.SectionType);
            Assert.Equal("de-gaap-ci_bs.ass", fixAss.Calculation.Single().GaapElement.Id);
        }

        [Fact]
        public void BacksUpToZipAndRestoresIt()
        {
            string folder = OpenNew();
            EBalanceTestFolder.SetGcd(LegalStatus, "de-gcd_genInfo.company.id.legalStatus.legalStatus.GmbH");
            Assert.True(BackupRestore.StartForcedBackup("Test"));
            string zip = Directory.GetFiles(Path.Combine(folder, "Backup"), "EBTest_*.zip").Single();
            using (var file = new ZipFile(zip))
            {
                Assert.Contains("Firmen GUID: " + EBalanceTestFolder.Guid, file.ZipFileComment);
                Assert.NotNull(file.GetEntry(FilesManager.FileReportData));
            }

            EBalanceTestFolder.SetGcd(LegalStatus, "de-gcd_genInfo.company.id.legalStatus.legalStatus.EU");
            bool restored = false;
            string asked = EBalanceTestFolder.Answering(() => restored = BackupRestore.StartRestore(), DialogResult.Yes, zip);
            Assert.True(restored);
            Assert.Contains("Wollen Sie wirklich diese Daten zurücksichern?", asked);
            EBalanceTestFolder.Open(folder);
            Assert.Equal(LegalForms.KSt, GcdElementsRepository.Instance.GetLegalForms());
        }

        [Fact]
        public void RestoreRefusesBackupOfAnotherCompany()
        {
            string folder = OpenNew();
            Assert.True(BackupRestore.StartForcedBackup("Test"));
            string zip = Directory.GetFiles(Path.Combine(folder, "Backup"), "*.zip").Single();
            string other = EBalanceTestFolder.Create(EBalanceTestFolder.NewRoot());
            File.WriteAllText(Path.Combine(other, FilesManager.FileBasicData),
                File.ReadAllText(Path.Combine(other, FilesManager.FileBasicData)).Replace(EBalanceTestFolder.Guid, "another-company"));
            EBalanceTestFolder.Open(other);

            bool restored = true;
            string told = EBalanceTestFolder.Answering(() => restored = BackupRestore.StartRestore(), DialogResult.OK, zip);
            Assert.False(restored);
            Assert.Contains("Sie wurde für eine andere Firma erstellt.", told);
            Assert.True(File.Exists(Path.Combine(other, FilesManager.FileBasicData)));
        }

        private static XElement Value(string id, string value)
        {
            return new XElement("Value", new XAttribute("Id", id), new XAttribute("ParentId", "de-gcd_genInfo"),
                new XAttribute("Occurrence", 0), new XAttribute("Value", value));
        }

        [Fact]
        public void MigratesOlderYearFolder()
        {
            string root = EBalanceTestFolder.NewRoot();
            // The previous year's folder as an older version left it: its company data, and an old mapping file whose
            // mapping element is the root and carries no amount type.
            string previous = EBalanceTestFolder.Create(root, 2017);
            FilesManager.SetXmlData(Path.Combine(previous, FilesManager.FileReportData), new XDocument(new XElement("Values",
                Value(LegalStatus, "de-gcd_genInfo.company.id.legalStatus.legalStatus.GmbH"),
                Value(AccountingStandard, "de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM"))), true);
            string oldMapping = Path.Combine(previous, FilesManager.FileAccountsMappingData);
            new XDocument(new XElement("EBalanceMapping", new XElement("Taxonomy", new XAttribute("Id", "de-gaap-ci_bs.ass.fixAss")))).Save(oldMapping);

            string current = EBalanceTestFolder.Create(root, 2018);
            EBalanceTestFolder.Open(current);
            MigrationData.MigrateData();

            XElement mapping = XDocument.Load(oldMapping).Root;
            Assert.Equal("Mappings", mapping.Name.LocalName);
            Assert.Equal("Schlussbilanz/Handelsrecht", (string)mapping.Element("EBalanceMapping").Attribute("AmountType"));
            // The new year takes the previous year's company data over.
            Assert.Equal("2017", FilesManager.GetPreviousYearFolderName());
            Assert.Equal(LegalForms.KSt, GcdElementsRepository.Instance.GetLegalForms());
        }

        [Fact]
        public void FootnoteKeepsOnlyAllowedMarkup()
        {
            // An editor's footnote: a quoted font name, a style of disallowed properties before another attribute, a line break.
            string xml = new Footnote().ConvertHtmlToXElement("<html><body><p style=\"color: red\" class=\"x\">A<br/></p>" +
                "<p style=\"font-family: &quot;Arial&quot;; text-align: center\">B</p></body></html>").ToString(SaveOptions.DisableFormatting);
            Assert.Equal("<html><body><p>A</p><p style=\"text-align : center; \">B</p></body></html>", xml);
        }

        [Fact]
        public void SavesFirstEquityAccountFigure()
        {
            OpenNew();
            var account = new EquityAccount { Id = "de-gaap-ci_table.kke.allKindsOfEquityAccounts.limitedPartners" };
            account.SetValues(new XElement("KindsOfEquityAccounts", new XElement("Columns", new XElement("Column",
                new XAttribute("Id", "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.begin"), new XAttribute("Value", "1000")))));
            EquityAccountsRepository.Instance.SaveEquityAccount(new Shareholder { Occurrence = 1 }, account);

            XElement stored = FilesManager.GetEquityAccountsData().Descendants("KindsOfEquityAccounts").Single();
            Assert.Equal(account.Id, (string)stored.Attribute("Id"));
            Assert.Equal("1000", (string)stored.Descendants("Column").Single().Attribute("Value"));
        }

        [Fact]
        public void NetScheduleExportsEachColumnUnderTheNetTablesIds()
        {
            var net = new StatementOfChangesNet { Addition = new StatementOfChangesValue { TaxValue = 800 }, Depreciation = new StatementOfChangesValue { TaxValue = 300 } };
            string[] ids = net.GetValuesAsXml(AccountingType.Tax).Elements("Column").Select(c => (string)c.Attribute("Id")).ToArray();
            Assert.Equal(new[] { "de-gaap-ci_net_addition", "de-gaap-ci_net_depreciation" }, ids);
        }

        [Fact]
        public void ChoiceElementNamesItsOccurrenceOnceInItsPresentationId()
        {
            var parent = new GcdElement { Id = "de-gcd_genInfo.company.id" };
            var choice = new GcdElementWithOptions { Id = LegalStatus, Occurrence = 1, PresentationParent = parent };
            Assert.Equal("de-gcd_genInfo.company.id_" + LegalStatus + "_1", choice.UniquePresentationId);
        }

        [Fact]
        public void ChosenTaxReconciliationOffersItsSection()
        {
            OpenNew();
            const string Report = "de-gcd_genInfo.report.id.reportElement.reportElements.";
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.report.id.reportElement", Report + "B, " + Report + "GuV, " + Report + "STU");
            Assert.True(GcdElementsRepository.Instance.GetAvailableSections().HasFlag(SectionType.Reconciliation));
        }
    }
}
