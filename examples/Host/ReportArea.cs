using System;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace Host
{
    /// <summary>
    /// Host.exe report &lt;layout.xml&gt; &lt;data.csv&gt; &lt;export.txt&gt; [&lt;label&gt; &lt;text&gt;]: the report service's host (013; the
    /// LightSwitch/WCF host is not here). As a hosted service does, it derives from ReportService and gives it the
    /// report named by the layout file (its name without extension) with that layout, and the data file's rows as the
    /// report's data; then it builds the report, prints the pages' count and exports it as text (printed and written
    /// to the export file); with a label and a text it changes that label in a designer session and builds again.
    /// A report without its layout file is refused by the service ("There is no such report.").
    /// </summary>
    public static class ReportArea
    {
        private class FileReportService : ReportService
        {
            private readonly string folder;
            private readonly string dataFile;

            public FileReportService(string folder, string dataFile) { this.folder = folder; this.dataFile = dataFile; }

            private string LayoutFile(string reportName) { return Path.Combine(folder, reportName + ".xml"); }

            protected override XtraReport CreateReportByName(string reportName)
            {
                return File.Exists(LayoutFile(reportName)) ? new XtraReport { Name = reportName } : base.CreateReportByName(reportName);
            }

            protected override byte[] LoadReportLayout(string reportName)
            {
                return File.Exists(LayoutFile(reportName)) ? File.ReadAllBytes(LayoutFile(reportName)) : null;
            }

            /// <summary>The data file: a line of column names, then one line a row, fields separated by ';'.</summary>
            protected override void FillDataSources(XtraReport report, string reportName, bool isDesignActive)
            {
                string[] lines = File.ReadAllLines(dataFile).Where(line => line.Length > 0).ToArray();
                var table = new DataTable("Data");
                foreach (string column in lines[0].Split(';'))
                    table.Columns.Add(column);
                foreach (string line in lines.Skip(1))
                    table.Rows.Add(line.Split(';').Cast<object>().ToArray());
                report.DataSource = table;
            }
        }

        public static int Run(string[] args)
        {
            if (args.Length != 3 && args.Length != 5)
            {
                Console.Error.WriteLine("usage: Host.exe report <layout.xml> <data.csv> <export.txt> [<label> <text>]");
                return 2;
            }
            string layout = Path.GetFullPath(args[0]);
            var service = new FileReportService(Path.GetDirectoryName(layout), args[1]);
            var identity = new InstanceIdentity { Value = Path.GetFileNameWithoutExtension(layout) };
            try
            {
                Build(service, identity, args[2]);
                if (args.Length == 5)
                {
                    ReportDesignerPage designerPage = service.StartDesign(identity, XamlCompatibility.WPF);
                    service.InvokeReportEditing(designerPage.ReportSessionId, new EditActionBase[] {
                        new AssignPropertyAction { ControlName = args[3], PropertyName = "Text", Value = args[4] }
                    });
                    Build(service, new InstanceIdentity { Value = designerPage.ReportSessionId.Value }, args[2]);
                }
                return 0;
            }
            catch (FaultException e)
            {
                Console.WriteLine("refused: " + e.Message);
                return 1;
            }
        }

        private static void Build(ReportService service, InstanceIdentity identity, string exportFile)
        {
            DocumentId documentId = service.StartBuild(identity, new ReportBuildArgs());
            BuildStatus status = service.GetBuildStatus(documentId);
            while (status.Status == TaskStatus.InProgress)
            {
                Thread.Sleep(100);
                status = service.GetBuildStatus(documentId);
            }
            if (status.Status != TaskStatus.Completed)
                throw new FaultException(status.Fault == null ? status.Status.ToString() : status.Fault.Message);
            Console.WriteLine("pages: " + status.PageCount);
            string text = Encoding.UTF8.GetString(service.GetExportedDocument(service.StartExport(documentId, new DocumentExportArgs { Format = ExportFormat.Txt })));
            File.WriteAllText(exportFile, text);
            Console.WriteLine(text);
        }
    }
}
