using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.LightSwitch.Server.Native {
    /// <summary>The data context of a LightSwitch report: without calculated fields.</summary>
    public class LSDataContextService : XRDataContextServiceBase {
        public LSDataContextService(XtraReport report) : base(report) {
        }
        protected override DataContext CreateDataContextInternal(DataContextOptions options) {
            return new XRDataContextBase(null);
        }
    }
}
