/*
 * Provides extension methods that register and look up report data sources by name through the
 * INamedDataSourceContainer service of the report's printing system.
 */
using System;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service {
    public static class XtraReportExtensions {
        public static void RegisterDataSourceName(this XtraReport report, string name, object component) {
            GetNamedDataSourceContainer(report).RegisterDataSourceName(name, component);
        }
        public static object GetDataSourceByName(this XtraReport report, string name) {
            return GetNamedDataSourceContainer(report).GetDataSource(name);
        }
        static INamedDataSourceContainer GetNamedDataSourceContainer(XtraReport report) {
            // The printing system is cast to IServiceProvider so the generic GetService helper can
            // query it; both public methods go through this single container lookup.
            var protocol = (IServiceProvider)report.PrintingSystem;
            return protocol.GetService<INamedDataSourceContainer>();
        }
    }
}
