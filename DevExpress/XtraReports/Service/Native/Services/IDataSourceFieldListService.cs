/*
 * Tracks report data sources under DataSourceId keys so that field-list requests can find them.
 * RegisterDataSources and ClearByReport bracket a report's entries, and lookups run both ways
 * between ids and data source objects.
 */
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>
    /// Passed to StartDesign and Edit in IReportEditService; a handler gets the report name and a
    /// control and may change that control's entries in the properties dictionary.
    /// </summary>
    public delegate void CustomizeXamlElementsProperties(string reportName, XRControl control, System.Collections.Generic.Dictionary<string, object> properties);
    public interface IDataSourceFieldListService {
        void RegisterDataSources(XtraReport report);
        object GetDataSource(DataSourceId dataSourceId);
        DataSourceId GetDataSourceId(object dataSource);
        DataSourceInformation[] GetDataSources(XtraReport report);
        PropertyDescriptorProxy[] GetItemProperties(DataSourceId dataSourceId, string dataMember);
        PropertyDescriptorProxy[] GetListItemProperties(DataSourceId dataSourceId, string dataMember);
        string GetDataSourceDisplayName(DataSourceId dataSourceId, string dataMember);
        void ClearByReport(XtraReport report);
    }
}
