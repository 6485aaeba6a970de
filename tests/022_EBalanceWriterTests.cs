using System.IO;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Model.Enums;
using EBalanceWriter;
using EBalanceWriter.ReportDialog;
using Xunit;

namespace Tests
{
    public class EBalanceWriterTests
    {
        private static readonly XNamespace Gaap = "http://www.xbrl.de/taxonomies/de-gaap-ci-2017-04-01";
        private static readonly XNamespace Gcd = "http://www.xbrl.de/taxonomies/de-gcd-2017-04-01";

        [Fact]
        public void WritesXbrlInstanceOfBalanceSheet()
        {
            EBalanceTestFolder.CreateMappedBalance();
            XDocument xbrl = Writer.CreateReport();

            Assert.Equal("xbrl", xbrl.Root.Name.LocalName);
            XElement assets = xbrl.Root.Element(Gaap + "bs.ass");
            Assert.Equal("18000.00", assets.Value);
            Assert.Equal("EUR", (string)assets.Attribute("unitRef"));
            Assert.Equal("I-2018", (string)assets.Attribute("contextRef"));
            Assert.Equal("2000.00", xbrl.Root.Element(Gaap + "is.netIncome").Value);
            Assert.Contains(xbrl.Descendants(Gcd + "genInfo.company.id.name"), e => e.Value == "Muster GmbH");
            Assert.Contains(xbrl.Root.Elements(), e => e.Name.LocalName == "context" && (string)e.Attribute("id") == "D-2018");
        }

        [Fact]
        public void WritesPdfReports()
        {
            string folder = EBalanceTestFolder.CreateMappedBalance();
            string file = Path.Combine(folder, "E-Bilanz.pdf");
            PrintDialog.CreateReport(file, null, PrintDialogReportType.PdfSendingBalance, "");

            byte[] pdf = File.ReadAllBytes(file);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            Assert.True(pdf.Length > 1000);
        }

        [Fact]
        public void WritesHtmlReport()
        {
            EBalanceTestFolder.CreateMappedBalance();
            XDocument html = HtmlReport.CreateReport(TaxonomyFilterTypes.None);

            string text = html.ToString();
            Assert.Contains(".amount", html.Descendants().First(e => e.Name.LocalName == "style").Value);
            Assert.Contains("Muster GmbH", text);
            Assert.Contains("Umlaufvermögen", text);
            Assert.Contains("18.000,00", text);
            // Like the XBRL instance and the PDF, the report holds the income statement after the balance sheet.
            Assert.Contains("Materialaufwand", text);
            Assert.Contains("7.000,00", text);
        }

        [Fact]
        public void PrintDialogWritesSelectedSectionsAndOpensThem()
        {
            string folder = EBalanceTestFolder.CreateMappedBalance();
            var sections = PrintDialog.GetSections(new[] { PrintDialogSectionType.GcdData, PrintDialogSectionType.SendEBalance });
            PrintDialogReport[] reports = sections.SelectMany(s => s.Reports).ToArray();
            Assert.Contains(reports, r => r.ReportType == PrintDialogReportType.PdfSendingBalance);

            string told = EBalanceTestFolder.Answering(() => PrintDialog.Execute(reports));

            string combined = Directory.GetFiles(folder, "Sammelbericht*.pdf").Single();
            Assert.True(new FileInfo(combined).Length > 1000);
            // Opening the file is the host's viewer (explorer.exe: the desktop's stand-in in the run's folder, beside
            // Tests.dll); where there is none the module says so in its window.
            Assert.DoesNotContain("kann nicht geöffnet werden", told);
        }
    }
}
