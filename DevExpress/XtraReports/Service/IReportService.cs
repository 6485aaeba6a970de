/*
 * Defines the WCF service contract for remote report design, field-list browsing, data-source
 * schema queries, document building and printing, and extends IExportService. Design calls are
 * keyed by a ReportSessionId, build calls by a DocumentId and print calls by a PrintId. A client
 * chains them: StartBuild yields a DocumentId, StartPrint takes that DocumentId and yields a
 * PrintId, and GetPrintDocument takes that PrintId. GetBuildStatus and GetPrintStatus report
 * progress between a start call and completion. Operations marked with FaultContract declare
 * FaultException as a fault the client may receive.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.Data.XtraReports.ServiceModel;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Service;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.XamlExport;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

using DevExpress.Data.XtraReports.Wizard;

namespace DevExpress.XtraReports.Service {
    /// <summary>
    /// ServiceKnownType makes WCF call ServiceKnownTypeProvider.GetKnownTypes to learn which extra
    /// types may appear in serialized messages beyond the declared parameter and return types.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType("GetKnownTypes", typeof(ServiceKnownTypeProvider))]
    public interface IReportService : IExportService {
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        ReportDesignerPage StartDesign(InstanceIdentity identity, XamlCompatibility compatibility);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void SaveReport(ReportSessionId reportId);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        string InvokeReportEditing(ReportSessionId reportId, EditActionBase[] editActions);
        /// <summary>
        /// Unlike the design operations around it, this operation declares no FaultContract.
        /// </summary>
        [OperationContract]
        void ClearReport(ReportSessionId reportId);      
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        DataSourceInformation[] GetDataSourcesForFieldList(ReportSessionId reportId);
        /// <summary>
        /// The field-list variants identify a data source by DataSourceId, while GetItemProperties
        /// and GetListItemProperties below identify it by a plain data source name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        PropertyDescriptorProxy[] GetItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        PropertyDescriptorProxy[] GetListItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        string GetDataSourceDisplayNameForFieldList(DataSourceId dataSourceId, string dataMember);
        /// <summary>
        /// None of the operations from here through GetListItemProperties declares a FaultContract,
        /// and all of them take data sources by name string.
        /// </summary>
        [OperationContract]
        IEnumerable<DataSourceInfo> GetDataSources();
        [OperationContract]
        IEnumerable<TableInfo> GetTables(string dataSourceName);
        [OperationContract]
        IEnumerable<TableInfo> GetViews(string dataSourceName);
        [OperationContract]
        IEnumerable<ColumnInfo> GetColumns(string dataSourceName, TableInfoName dataMemberName);
        [OperationContract]
        string AddNewReport(ReportModel model);
        [OperationContract]
        string GetDataSourceDisplayName(string dataSourceName, string dataMember);
        [OperationContract]
        PropertyDescriptorProxy[] GetItemProperties(string dataSourceName, string dataMember);
        [OperationContract]
        PropertyDescriptorProxy[] GetListItemProperties(string dataSourceName, string dataMember);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        ReportInformation GetReportInformation(InstanceIdentity identity);
        /// <summary>
        /// Returns the DocumentId that StopBuild, GetBuildStatus, GetPages, GetDocumentData and
        /// StartPrint take.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        DocumentId StartBuild(InstanceIdentity identity, ReportBuildArgs buildArgs);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void StopBuild(DocumentId documentId);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        BuildStatus GetBuildStatus(DocumentId documentId);
        /// <summary>
        /// Returns all requested page indexes together in one byte array, in the form selected by
        /// compatibility.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        DocumentData GetDocumentData(DocumentId documentId);
        /// <summary>
        /// Takes a DocumentId from StartBuild; the returned PrintId keys StopPrint, GetPrintStatus
        /// and GetPrintDocument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void StopPrint(PrintId printId);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        PrintStatus GetPrintStatus(PrintId printId);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        Stream GetPrintDocument(PrintId printId);
    }
}
