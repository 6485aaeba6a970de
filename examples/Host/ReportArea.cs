using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.LightSwitch;
using DevExpress.XtraReports.LightSwitch.Server;
using DevExpress.XtraReports.LightSwitch.Server.Entities;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Details;
using Microsoft.LightSwitch.Framework.Base;
using Microsoft.LightSwitch.Threading;

namespace Host
{
    /// <summary>
    /// Host.exe report &lt;layout.xml&gt; &lt;data.csv&gt; &lt;export.txt&gt; [&lt;label&gt; &lt;text&gt;]: the report service's host (013; the
    /// WCF/RIA host is not here). As a hosted service does, it derives from ReportService and gives it the
    /// report named by the layout file (its name without extension) with that layout, and the data file's rows as the
    /// report's data; then it builds the report, prints the pages' count and exports it as text (printed and written
    /// to the export file); with a label and a text it changes that label in a designer session and builds again.
    /// A report without its layout file is refused by the service ("There is no such report.").
    /// Host.exe report lightswitch &lt;layout.xml&gt; &lt;data.csv&gt; &lt;export.txt&gt;: the LightSwitch server's part (042): its
    /// application's report class with that layout and its data workspace with the data file's rows; the same build and
    /// text export come to the domain service XtraReportsService as a client's calls in message envelopes.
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

            protected override void FillDataSources(XtraReport report, string reportName, bool isDesignActive)
            {
                report.DataSource = ReadData(dataFile);
            }
        }

        /// <summary>The LightSwitch application's report: the layout file's layout, its data the collection Data of ApplicationData.</summary>
        public class LightSwitchFileReport : LightSwitchReport
        {
            internal static string LayoutFile;

            public LightSwitchFileReport()
            {
                using (Stream layout = File.OpenRead(LayoutFile))
                    LoadLayoutFromXml(layout);
                DataSource = new LightSwitchDataSource { DataSourceName = "ApplicationData", CollectionName = "Data" };
            }
        }

        /// <summary>The LightSwitch application: its data workspace holds the data source ApplicationData, whose collection Data is the data file's rows.</summary>
        private class LightSwitchApplication : IApplication
        {
            private readonly string dataFile;

            public LightSwitchApplication(string dataFile) { this.dataFile = dataFile; }

            public IDataWorkspace CreateDataWorkspace()
            {
                return new DataObject(new Property("ApplicationData", new DataObject(new Property("Data", ReadData(dataFile).DefaultView))));
            }
        }

        /// <summary>A data workspace or data service with its properties.</summary>
        private class DataObject : IDataWorkspace, IDataService, IDetails, IDetailsSet, IDispatcherObject
        {
            private readonly IProperty[] properties;

            public DataObject(params IProperty[] properties) { this.properties = properties; }

            public IDetails Details { get { return this; } }
            public IDetailsSet Properties { get { return this; } }
            public IEnumerable All() { return properties; }
            public bool CheckAccess() { return true; }
        }

        private class Property : IProperty
        {
            public Property(string name, object value) { Name = name; Value = value; }
            public string Name { get; private set; }
            public object Value { get; set; }
        }

        /// <summary>The data file: a line of column names, then one line a row, fields separated by ';'.</summary>
        private static DataTable ReadData(string dataFile)
        {
            string[] lines = File.ReadAllLines(dataFile).Where(line => line.Length > 0).ToArray();
            var table = new DataTable("Data");
            foreach (string column in lines[0].Split(';'))
                table.Columns.Add(column);
            foreach (string line in lines.Skip(1))
                table.Rows.Add(line.Split(';').Cast<object>().ToArray());
            return table;
        }

        public static int Run(string[] args)
        {
            if (args.Length == 4 && args[0] == "lightswitch")
                return RunLightSwitch(args[1], args[2], args[3]);
            if (args.Length != 3 && args.Length != 5)
            {
                Console.Error.WriteLine("usage: Host.exe report <layout.xml> <data.csv> <export.txt> [<label> <text>] | lightswitch <layout.xml> <data.csv> <export.txt>");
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

        private static int RunLightSwitch(string layout, string dataFile, string exportFile)
        {
            LightSwitchFileReport.LayoutFile = Path.GetFullPath(layout);
            ApplicationProvider.Current = new LightSwitchApplication(dataFile);
            var service = new XtraReportsService();
            try
            {
                var documentId = (DocumentId)Call(service, "StartBuild", new InstanceIdentity { Value = typeof(LightSwitchFileReport).FullName }, new ReportBuildArgs());
                var status = (BuildStatus)Call(service, "GetBuildStatus", documentId);
                while (status.Status == TaskStatus.InProgress)
                {
                    Thread.Sleep(100);
                    status = (BuildStatus)Call(service, "GetBuildStatus", documentId);
                }
                if (status.Status != TaskStatus.Completed)
                    throw new FaultException(status.Fault == null ? status.Status.ToString() : status.Fault.Message);
                Console.WriteLine("pages: " + status.PageCount);
                var exportId = (ExportId)Call(service, "StartExport", documentId, new DocumentExportArgs { Format = ExportFormat.Txt });
                string text = Encoding.UTF8.GetString((byte[])Call(service, "GetExportedDocument", exportId));
                File.WriteAllText(exportFile, text);
                Console.WriteLine(text);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("refused: " + e.GetBaseException().Message);
                return 1;
            }
        }

        /// <summary>A call as the LightSwitch client makes it: the method and its arguments in a message envelope, the answer in the same envelope.</summary>
        private static object Call(XtraReportsService service, string methodName, params object[] arguments)
        {
            var envelope = new MessageEnvelope();
            using (var stream = new MemoryStream())
            {
                new DataContractSerializer(typeof(MethodCallInfo), ServiceKnownTypeProvider.GetKnownTypes(null)).WriteObject(stream, new MethodCallInfo { MethodName = methodName, Arguments = arguments });
                envelope.Message = stream.ToArray();
            }
            service.InsertMessageEnvelope(envelope);
            using (var stream = new MemoryStream(envelope.Message))
                return new DataContractSerializer(typeof(object), ServiceKnownTypeProvider.GetKnownTypes(null)).ReadObject(stream);
        }
    }
}
