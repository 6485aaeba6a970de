using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>A created report with the configuration its build uses (by default disposed after use).</summary>
    public class ConfiguredReport {
        public ConfiguredReport(XtraReport report) : this(report, new ReportConfiguration { Dispose = true }) { }
        public ConfiguredReport(XtraReport report, ReportConfiguration configuration) {
            Report = report;
            Configuration = configuration;
        }
        public XtraReport Report { get; private set; }
        public ReportConfiguration Configuration { get; private set; }
    }
}
