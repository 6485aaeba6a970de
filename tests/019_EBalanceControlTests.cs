using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EBalanceControl;
using Xunit;

namespace Tests
{
    public class EBalanceControlTests
    {
        private const string LegalStatusKey = "3";

        /// <summary>The start as the module's window makes it: a ScriptManager on the working folder, driven as the page does.</summary>
        private static ScriptManager Open(string folder, Form form = null)
        {
            EBalanceTestFolder.ResetRepositories();
            return new ScriptManager(form ?? new Form(), folder);
        }

        private static string MappedCompany()
        {
            string folder = EBalanceTestFolder.CreateCompanyWithAccounts(
                "0200", "Technische Anlagen", "A", 10000, "1200", "Bank", "A", 8000, "0800", "Gezeichnetes Kapital", "P", 12000,
                "0870", "Jahresüberschuss", "P", 2000, "1600", "Verbindlichkeiten", "P", 4000,
                "8400", "Umsatzerlöse", "G", 9000, "3400", "Wareneingang", "G", 7000);
            return folder;
        }

        [Fact]
        public void OpensCompanyAndYear()
        {
            string folder = EBalanceTestFolder.Create(EBalanceTestFolder.NewRoot());
            var form = new Form();
            ScriptManager page = Open(folder, form);

            Assert.Contains("<CompanyName>Muster GmbH</CompanyName>", page.GetBasicData());
            Assert.StartsWith("E-Bilanz Zentrale (Tallatix Buchhalter)", form.Text);
            string gcd = page.GetGcdData();
            Assert.Contains("\"Name\":\"Name des Unternehmens\"", gcd);
            Assert.Contains("\"Value\":\"Muster GmbH\"", gcd);
            Assert.Equal("01.02.2018", page.ParseDate("010218"));
        }

        [Fact]
        public void EntersCompanyData()
        {
            string folder = EBalanceTestFolder.Create(EBalanceTestFolder.NewRoot());
            ScriptManager page = Open(folder);
            string element = page.GetGcdElement(int.Parse(LegalStatusKey));
            string changed = page.SaveGcdData(System.Text.RegularExpressions.Regex.Replace(element, "\"Value\":(null|\"[^\"]*\")",
                "\"Value\":\"de-gcd_genInfo.company.id.legalStatus.legalStatus.GmbH\""));
            Assert.Contains("legalStatus", changed);

            page = Open(folder);
            Assert.Equal(((int)EBalanceData.Model.Enums.LegalForms.KSt).ToString(), page.GetLegalForm());
        }

        [Fact]
        public void KeepsOpeningBalanceOfPartnershipAcrossRestart()
        {
            // Taxonomy 6.1 lets a KG file an opening balance (EB); below version 6 the start would reset it to E and lock it.
            string folder = EBalanceTestFolder.Create(EBalanceTestFolder.NewRoot());
            Open(folder);
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.legalStatus", "de-gcd_genInfo.company.id.legalStatus.legalStatus.KG");
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.report.id.statementType", "de-gcd_genInfo.report.id.statementType.statementType.EB");

            Open(folder);
            var statementType = EBalanceData.Repositories.GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.statementType", "");
            Assert.Equal("de-gcd_genInfo.report.id.statementType.statementType.EB", statementType.Value);
            Assert.False(statementType.ReadOnly);
        }

        [Fact]
        public void ImportsAccountListAndMapsIt()
        {
            ScriptManager page = Open(MappedCompany());
            string gaap = page.ResetToStandardMapping();

            Assert.Contains("\"Financial\":18000", gaap);
            Assert.Equal(0m, page.GetCheckSummForEBilanz());
            Assert.Contains("\"Id\":\"0200\"", page.GetAccountsData(true, true));
        }

        [Fact]
        public void ChecksRules()
        {
            string folder = MappedCompany();
            ScriptManager page = Open(folder);
            page.ResetToStandardMapping();
            Assert.True(page.ValidateBalance());
            Assert.True(page.ValidateSumFields());
            // A complete company: its report elements (Bilanz, GuV) are the template's and stay when the module starts again.
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.idNo.type.companyId.ST13", "5133081508159");
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.idNo.type.companyId.BF4", "5133");
            page = Open(folder);
            Assert.Equal("[]", page.ValidateMustFields());
            // So does the user's choice of the tax reconciliation beside them.
            const string Report = "de-gcd_genInfo.report.id.reportElement.reportElements.";
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.report.id.reportElement", Report + "B, " + Report + "GuV, " + Report + "STU");
            page = Open(folder);
            Assert.True(EBalanceData.Repositories.GcdElementsRepository.Instance.HasReconciliation());

            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.name", "");
            Assert.Contains("Bitte füllen Sie das Feld Name des Unternehmens aus.", page.ValidateMustFields());
        }

        [Fact]
        public void CreatesXbrlAndPdfReports()
        {
            string folder = MappedCompany();
            ScriptManager page = Open(folder);
            page.ResetToStandardMapping();

            Assert.Contains("18000.00", page.GetEBalanceXbrlReport());
            Assert.True(File.Exists(Path.Combine(folder, "EBalance.xbrl")));
            EBalanceTestFolder.Answering(() => page.PrintDialogExecute("[{\"Name\":\"E-Bilanz\",\"ReportType\":15}]"));
            string pdf = Directory.GetFiles(folder, "E-Bilanz*.pdf").Single();
            // A full annual statement holds the income statement after the balance sheet.
            using (var reader = Docnet.Core.DocLib.Instance.GetDocReader(pdf, new Docnet.Core.Models.PageDimensions(1)))
            using (var lastPage = reader.GetPageReader(reader.GetPageCount() - 1))
                Assert.Contains("Materialaufwand 7.000,00", lastPage.GetText());
        }

        [Fact]
        public void ValidatesAndSendsThroughTheElsterProgram()
        {
            using (new EBalanceElsterTests())
            {
                ScriptManager page = Open(EBalanceElsterTests.CompanyReadyToSend("5133081508159"));
                Assert.Equal(string.Empty, page.ValidateReport());
                string told = EBalanceTestFolder.Answering(() => page.SendReportToElster());
                Assert.Contains("Sie haben die E-Bilanz erfolgreich versendet.", told);
            }
        }

        [Fact]
        public void MessageBoxShowsItsWholeText()
        {
            const string Text = "Sie haben die E-Bilanz erfolgreich versendet.\n\nDas Übertragungsprotokoll und weitere Dokumente finden Sie in der ELSTER-Zentrale.";
            Rectangle label = Rectangle.Empty;
            int wrapped = 0, buttonsTop = 0;
            EBalanceTestFolder.Answering(() => EBalanceCommon.Controls.CustomMessageBox.Show(Text, "E-Bilanz"), look: box =>
            {
                var controls = box.Controls[0].Controls.Cast<Control>();
                Label text = controls.OfType<Label>().Single(l => l.Text == Text);
                label = text.Bounds;
                wrapped = TextRenderer.MeasureText(Text, text.Font, new Size(text.ClientSize.Width, 0), TextFormatFlags.WordBreak).Height;
                buttonsTop = controls.First(c => c.Controls.OfType<Button>().Any()).Top;
            });

            // The label is as high as its text wrapped at its width, and the buttons' panel leaves it all in view.
            Assert.True(label.Height >= wrapped, label.Height + " < " + wrapped);
            Assert.True(label.Bottom <= buttonsTop, label.Bottom + " > " + buttonsTop);
        }

        [Fact]
        public void BacksUpAndRestores()
        {
            string folder = MappedCompany();
            ScriptManager page = Open(folder);
            string zip = Path.Combine(folder, "Backup", "Sicherung.zip");
            EBalanceTestFolder.Answering(() => page.DoBackup(), DialogResult.OK, zip);
            Assert.True(File.Exists(zip));

            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.legalStatus", "de-gcd_genInfo.company.id.legalStatus.legalStatus.EU");
            // Restored from the host area's start (Host.exe ebalance FOLDER restore), which reloads in the page's place.
            string host = Path.GetFullPath(Path.Combine(typeof(EBalanceControlTests).Assembly.Location, "../../../../../examples/Host/bin/Release/net48/Host.exe"));
            var output = new StringWriter();
            TextWriter console = System.Console.Out;
            System.Console.SetOut(output);
            try
            {
                EBalanceTestFolder.Answering(() => Assert.Equal(0, System.AppDomain.CurrentDomain.ExecuteAssembly(host, new[] { "ebalance", folder, "restore" })),
                    DialogResult.Yes, zip);
            }
            finally
            {
                System.Console.SetOut(console);
            }

            Assert.Contains("\"Value\":\"de-gcd_genInfo.company.id.legalStatus.legalStatus.GmbH\"", output.ToString());
            Assert.Equal(((int)EBalanceData.Model.Enums.LegalForms.KSt).ToString(), page.GetLegalForm());
        }
    }
}
