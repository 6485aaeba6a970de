using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>A report open in the designer under its name; calls on it are serialized through SyncRoot.</summary>
    public class ReportDesignerSession {
        public ReportDesignerSession(XtraReport report, string reportName) {
            Report = report;
            ReportName = reportName;
            SyncRoot = new object();
        }
        public XtraReport Report { get; private set; }
        public string ReportName { get; private set; }
        public object SyncRoot { get; private set; }
    }
}
