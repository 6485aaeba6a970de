using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests
{
    /// <summary>A report with two labels in its detail band, created by the service from its type name.</summary>
    public class TwoLabelReport : XtraReport
    {
        public TwoLabelReport()
        {
            Name = "TwoLabelReport";
            var detail = new DetailBand { Name = "detail", HeightF = 30 };
            new XRLabel { Name = "label1", Text = "Invoice", BoundsF = new RectangleF(0, 0, 200, 25), Parent = detail };
            new XRLabel { Name = "label2", Text = "Total 42", BoundsF = new RectangleF(300, 0, 200, 25), Parent = detail };
            detail.Parent = this;
        }
    }

    /// <summary>
    /// The report service (013): a document is built from a report on the service's thread, its pages come as XAML
    /// and it exports as text; an edit action of the designer changes a control, and a build from the designer
    /// session shows the change.
    /// </summary>
    public class DevExpressXtraReportsServiceTests
    {
        internal static InstanceIdentity Identity(string value)
        {
            return new InstanceIdentity { Value = value };
        }

        static BuildStatus WaitForBuild(ReportService service, DocumentId documentId)
        {
            BuildStatus status = service.GetBuildStatus(documentId);
            for (int i = 0; i < 100 && status.Status == TaskStatus.InProgress; i++)
            {
                Thread.Sleep(100);
                status = service.GetBuildStatus(documentId);
            }
            return status;
        }

        [Fact]
        public void DocumentOfAReportGivesItsPagesAndExports()
        {
            var service = new ReportService();
            DocumentId documentId = service.StartBuild(Identity(typeof(TwoLabelReport).AssemblyQualifiedName), new ReportBuildArgs());

            BuildStatus status = WaitForBuild(service, documentId);
            string page = Encoding.UTF8.GetString(service.GetPages(documentId, new[] { 0 }, PageCompatibility.Default));
            ExportId exportId = service.StartExport(documentId, new DocumentExportArgs { Format = ExportFormat.Txt });
            string text = Encoding.UTF8.GetString(service.GetExportedDocument(exportId));

            Assert.Equal(TaskStatus.Completed, status.Status);
            Assert.Equal(1, status.PageCount);
            Assert.Contains("Text=\"Invoice\"", page);
            Assert.Contains("Text=\"Total 42\"", page);
            Assert.Equal("Invoice\tTotal 42", text);
            Assert.Equal("TwoLabelReport", service.GetDocumentData(documentId).DocumentName);
        }

        [Fact]
        public void EditActionChangesAControlsText()
        {
            var service = new ReportService();
            ReportDesignerPage designerPage = service.StartDesign(Identity(typeof(TwoLabelReport).AssemblyQualifiedName), XamlCompatibility.WPF);

            string xaml = service.InvokeReportEditing(designerPage.ReportSessionId, new EditActionBase[] {
                new AssignPropertyAction { ControlName = "label2", PropertyName = "Text", Value = "Total 43" }
            });
            DocumentId documentId = service.StartBuild(Identity(designerPage.ReportSessionId.Value), new ReportBuildArgs());
            WaitForBuild(service, documentId);
            string page = Encoding.UTF8.GetString(service.GetPages(documentId, new[] { 0 }, PageCompatibility.Default));

            Assert.Contains("Text=\"Invoice\"", designerPage.Xaml);
            Assert.Contains("Text=\"Total 43\"", xaml);
            Assert.DoesNotContain("Total 42", xaml);
            Assert.Contains("Text=\"Total 43\"", page);
        }

        [Fact]
        public void AnUnknownReportIsRefused()
        {
            // The service's own fault, or the LightSwitch factory's refusal where 042's container was set up first in this process.
            var error = Assert.ThrowsAny<System.Exception>(() => new ReportService().StartBuild(Identity("NoSuchReport"), new ReportBuildArgs()));
            Assert.Matches("^(There is no such report\\.|Report 'NoSuchReport' does not exist\\.)$", error.Message);
        }

        [Fact]
        public void HostBuildsTheUsersLayoutWithItsDataAndRebuildsAfterAChange()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            try
            {
                System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "Invoice.xml"),
                    "<Control Type='DevExpress.XtraReports.UI.XtraReport, Stubs' Name='Invoice' Text='' Bounds='0;0;0;0'>" +
                    "<Control Type='DevExpress.XtraReports.UI.ReportHeaderBand, Stubs' Name='header' Text='' Bounds='0;0;650;40'>" +
                    "<Control Type='DevExpress.XtraReports.UI.XRLabel, Stubs' Name='title' Text='Invoice' Bounds='0;0;300;25'/></Control>" +
                    "<Control Type='DevExpress.XtraReports.UI.DetailBand, Stubs' Name='detail' Text='' Bounds='0;0;650;300'>" +
                    "<Control Type='DevExpress.XtraReports.UI.XRLabel, Stubs' Name='item' Text='' Binding='Item' Bounds='0;0;300;25'/></Control></Control>");
                System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "data.csv"), "Item\nPaper\nToner\nPens\n");
                string output = ServiceCloudComWrapperTests.RunHost("report \"" + System.IO.Path.Combine(folder, "Invoice.xml") + "\" \"" + System.IO.Path.Combine(folder, "data.csv") + "\" \""
                    + System.IO.Path.Combine(folder, "out.txt") + "\" title \"Invoice 17\"", null);

                Assert.Equal(2, output.Split('\n').Count(line => line.Trim() == "pages: 2"));
                Assert.Contains("Invoice\nPaper\nToner\fPens", output.Replace("\r", ""));
                Assert.Equal("Invoice 17\nPaper\nToner\fPens", System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "out.txt")).Replace("\r", ""));
            }
            finally { System.IO.Directory.Delete(folder, true); }
        }
    }
}
