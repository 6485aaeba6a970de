/*
 * Sets out the server-side design contract. StartDesign returns a designer page for a report under
 * a given ReportSessionId, Edit applies a batch of edit actions and returns a string, and
 * EndDesign takes only the report. StartDesign and Edit both accept a
 * CustomizeXamlElementsProperties callback.
 */
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.XtraReports.ServiceModel;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.XamlExport;

namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IReportEditService {
        ReportDesignerPage StartDesign(XtraReport report, string reportName, XamlCompatibility compatibility, ReportSessionId reportSessionId, CustomizeXamlElementsProperties customizeXamlElementsProperties);
        string Edit(XtraReport report, string reportName, EditActionBase[] editActions, CustomizeXamlElementsProperties customizeXamlElementsProperties);
        void EndDesign(XtraReport report);
    }
}
