/*
 * Serves reports over a service boundary: report designing and editing, wizard-built reports, data
 * source browsing, and building, printing and clearing documents, with each collaborating service
 * looked up from ServiceProvider whenever it is needed. Every report comes from CreateReport,
 * which either copies the type and layout of a report held in a designer session or creates one by
 * name, then loads any stored layout, applies parameters and fills data sources. Operations on
 * designer sessions go through ReportProviderService.ProcessReport, keyed by a ReportSessionId and
 * the current Session. StartBuild, GetPages and StartPrint make the session untransacted before
 * they delegate, while the status and result calls commit session changes afterwards. Layout
 * storage and data source filling are virtual hooks that do nothing here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using DevExpress.Xpf.Printing.Service;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.XamlExport;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.XtraReports.Labels;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.Service.Common;
using DevExpress.XtraReports.Service.Native;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.XtraReports.DataProviders;
using Helper = DevExpress.XtraReports.Service.Native.ReportServiceHelper;

namespace DevExpress.XtraReports.Service {
    public class ReportService : ExportService, IReportService {
        /// <summary>
        /// CreateNewWizardGeneratedReportName puts this prefix on new names, and
        /// CreateReport_RegularCore treats any name that starts with it as a wizard report, so it
        /// starts from an empty XtraReport and gets its layout from LoadReportLayout.
        /// </summary>
        private const string WizardGeneratedNamePrefix = "WizardGeneratedReport-";
        /// <summary>
        /// Twelve: BuildStandardReport uses it as DetailCountAtDesignTime, and BuildLabelReport
        /// uses it as DetailCountOnEmptyDataSource.
        /// </summary>
        private const int DetailCountAtDesignTimeForGeneratedReports = 12;

        /// <summary>
        /// Read on every access, so it always returns whatever DefaultLogger.Current holds at that
        /// moment.
        /// </summary>
        protected static ILoggingService Logger { get { return DefaultLogger.Current; } }

        /// <summary>
        /// Runs once, before the first instance is built. It registers ReportDataSerializer under
        /// the same ContextName that AssignReportDataSerializer later writes into each report. The
        /// container is set before ExportService initialization runs.
        /// </summary>
        static ReportService() {
            ReportRuntime.RegisterPrintContext(new ReportPrintContextNoninteractive(), typeof(XtraReport));
            DevExpress.XtraReports.Native.SerializationService.RegisterSerializer(ReportDataSerializer.ContextName, new ReportDataSerializer());
            StaticSetContainer();
            StaticInitialize();
        }

        /// <summary>
        /// Puts a newly initialized XRBootstrapper container into the default container; the
        /// parameterless constructor takes its provider from
        /// ServiceContainer.DefaultContainer.Current.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void StaticSetContainer() {
            ServiceContainer.DefaultContainer.SafeSetContainer(XRBootstrapper.CreateInitializedContainer());
        }

        /// <summary>
        /// Runs the base ExportService static setup; the static constructor calls it after the
        /// container has been set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void StaticInitialize() {
            ExportService.StaticInitialize();
        }

        /// <summary>
        /// Each of these properties resolves its service from ServiceProvider on every access, and
        /// nothing is cached between calls.
        /// </summary>
        protected IResourceProviderService ResourceProviderService { get { return ServiceProvider.GetService<IResourceProviderService>(); } }
        protected IReportEditService ReportEditService { get { return ServiceProvider.GetService<IReportEditService>(); } }
        protected IDataSourceFieldListService DataSourceFieldListService { get { return ServiceProvider.GetService<IDataSourceFieldListService>(); } }
        protected IXRFactoryService FactoryService { get { return ServiceProvider.GetService<IXRFactoryService>(); } }
        protected IReportFactory ReportFactory { get { return ServiceProvider.GetService<IReportFactory>(); } }
        protected IReportProviderService ReportProviderService { get { return ServiceProvider.GetService<IReportProviderService>(); } }
        protected IDocumentBuildService DocumentBuildService { get { return ServiceProvider.GetService<IDocumentBuildService>(); } }
        protected IDocumentPrintService DocumentPrintService { get { return ServiceProvider.GetService<IDocumentPrintService>(); } }

        /// <summary>
        /// Passed as a callback to ReportEditService.StartDesign and Edit so that subclasses can
        /// add control properties; here it adds nothing.
        /// </summary>
        protected virtual void FillCustomProperties(string reportName, XRControl control, Dictionary<string, object> properties) { }

        /// <summary>
        /// Called first in ClearReportCore, while the report is still registered with every
        /// service.
        /// </summary>
        protected virtual void ClearReport(XtraReport report, string reportName) { }

        /// <summary>
        /// Adapter with the callback shape that ProcessReport expects; the public
        /// SaveReport(ReportSessionId) uses it.
        /// </summary>
        void SaveReport(ReportDesignerSession designerSession) {
            SaveReport(designerSession.Report, designerSession.ReportName);
        }

        /// <summary>
        /// Writes the layout as XML into memory and passes the bytes to SaveReportLayout. A wizard
        /// report saved this way is read back by CreateReport_Regular through LoadReportLayout.
        /// </summary>
        void SaveReport(XtraReport report, string reportName) {
            using(MemoryStream layout = new MemoryStream()) {
                report.SaveLayoutToXml(layout);
                SaveReportLayout(reportName, layout.ToArray());
            }
        }

        /// <summary>
        /// Tear-down order: the custom hook, then printing-system resources, design mode,
        /// field-list data, and last the session entry in ReportProviderService, after every other
        /// service has released the report.
        /// </summary>
        void ClearReportCore(ReportSessionId reportId, XtraReport report, string reportName) {
            ClearReport(report, reportName);
            ResourceProviderService.Clear(report.PrintingSystem);
            ReportEditService.EndDesign(report);
            DataSourceFieldListService.ClearByReport(report);
            ReportProviderService.Remove(reportId, Session);
        }

        /// <summary>
        /// The static constructor always runs before this, so DefaultContainer.Current has already
        /// been set by StaticSetContainer.
        /// </summary>
        public ReportService() : this(ServiceContainer.DefaultContainer.Current) { }
        public ReportService(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// The StartDesign reason gives FillDataSources isDesignActive true and a configuration
        /// with Dispose false, because the report stays alive in the designer session. The reportId
        /// that ReportProviderService returns is the key for every later editing, saving and
        /// clearing call.
        /// </summary>
        public virtual ReportDesignerPage StartDesign(InstanceIdentity identity, XamlCompatibility compatibility) {
            ConfiguredReport configuredReport = CreateReport(identity, ReportCreationReason.StartDesign);
            XtraReport report = configuredReport.Report;
            DataSourceFieldListService.RegisterDataSources(report);
            ReportSessionId reportId = ReportProviderService.AddReport(report, identity.Value, Session);
            return ReportEditService.StartDesign(report, identity.Value,
                compatibility, reportId, FillCustomProperties);
        }

        /// <summary>
        /// Finds the designer session for reportId and saves its report under the session's report
        /// name.
        /// </summary>
        public void SaveReport(ReportSessionId reportId) {
            ReportProviderService.ProcessReport(reportId, Session, SaveReport);
        }

        /// <summary>
        /// Applies the edit actions to the report in the session and returns the string that
        /// ReportEditService.Edit produces.
        /// </summary>
        public virtual string InvokeReportEditing(ReportSessionId reportId, EditActionBase[] editActions) {
            return ReportProviderService.ProcessReport(reportId, Session, (designerSession =>
                ReportEditService.Edit(designerSession.Report, designerSession.ReportName, editActions, FillCustomProperties)));
        }

        /// <summary>
        /// Runs ClearReportCore inside ProcessReport, so the session entry is removed while its own
        /// callback is still running.
        /// </summary>
        public virtual void ClearReport(ReportSessionId reportId) {
            ReportProviderService.ProcessReport(reportId, Session, (designerSession => 
                ClearReportCore(reportId, designerSession.Report, designerSession.ReportName)));
        }

        /// <summary>
        /// Returns the data sources that StartDesign registered for this session's report.
        /// </summary>
        public virtual DataSourceInformation[] GetDataSourcesForFieldList(ReportSessionId reportId) {
            return ReportProviderService.ProcessReport(reportId, Session, designerSession =>
                DataSourceFieldListService.GetDataSources(designerSession.Report));
        }

        /// <summary>
        /// This call and the next two look up field-list data by DataSourceId alone, with no report
        /// session or Session involved.
        /// </summary>
        public virtual PropertyDescriptorProxy[] GetItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember) {
            return DataSourceFieldListService.GetItemProperties(dataSourceId, dataMember);
        }

        public virtual PropertyDescriptorProxy[] GetListItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember) {
            return DataSourceFieldListService.GetListItemProperties(dataSourceId, dataMember);
        }

        public virtual string GetDataSourceDisplayNameForFieldList(DataSourceId dataSourceId, string dataMember) {
            return DataSourceFieldListService.GetDataSourceDisplayName(dataSourceId, dataMember);
        }

        /// <summary>
        /// Lists every data source known to DataProviderRepository.Current, independent of any
        /// report or session.
        /// </summary>
        public virtual IEnumerable<DataSourceInfo> GetDataSources() {
            var dataSources = DataProviderRepository.Current.EnumerateDataSourceInfo();
            return dataSources;
        }

        public virtual IEnumerable<TableInfo> GetTables(string dataSourceName) {
            var dataProvider = DataProviderRepository.Current.Get(dataSourceName);
            var tables = dataProvider.GetTables();
            return tables;
        }

        public virtual IEnumerable<TableInfo> GetViews(string dataSourceName) {
            var dataProvider = DataProviderRepository.Current.Get(dataSourceName);
            var tables = dataProvider.GetViews();
            return tables;
        }

        /// <summary>
        /// Looks up columns by both table name and schema name from the TableInfoName.
        /// </summary>
        public virtual IEnumerable<ColumnInfo> GetColumns(string dataSourceName, TableInfoName dataMemberName) {
            var dataProvider = DataProviderRepository.Current.Get(dataSourceName);
            var columns = dataProvider.GetColumns(dataMemberName.Name, dataMemberName.SchemaName);
            return columns;
        }

        public string GetDataSourceDisplayName(string dataSourceName, string dataMember) {
            // First throws InvalidOperationException when no data source has exactly this name;
            // the match is an ordinal, case-sensitive string comparison.
            var info = DataProviderRepository.Current.EnumerateDataSourceInfo().First(x=> x.Name == dataSourceName);
            return info.DisplayName;
        }

        /// <summary>
        /// Gets the provider's data with GetData(null, null) and asks a
        /// DataSortedPropertiesProvider for the item properties of dataMember. The callback saves
        /// the event args it receives, and its properties are converted to proxies.
        /// </summary>
        public PropertyDescriptorProxy[] GetItemProperties(string dataSourceName, string dataMember) {
            IDataContextService dataContextService = null;
            try {
                dataContextService = FactoryService.CreateDataContextService.Invoke(null);
                var dataSource = DataProviderRepository.Current.Get(dataSourceName).GetData(null, null);
                using(var reportPropertiesProvider = new DataSortedPropertiesProvider(dataContextService.CreateDataContext(new DataContextOptions(true, false)), dataContextService)) {
                    GetPropertiesEventArgs propertiesEventArgs = null;
                    reportPropertiesProvider.GetItemProperties(dataSource, dataMember, (s, a) => propertiesEventArgs = a);
                    return propertiesEventArgs.Properties.Select(x => PropertyDescriptorProxy.CreateFrom(x)).ToArray();
                }
            } finally {
                // If the factory call threw, dataContextService is still null; the is test then
                // fails and nothing is disposed.
                if(dataContextService is IDisposable)
                    ((IDisposable)dataContextService).Dispose();
            }
        }

        /// <summary>
        /// Same steps as GetItemProperties, except that it asks for list item properties.
        /// </summary>
        public PropertyDescriptorProxy[] GetListItemProperties(string dataSourceName, string dataMember) {
            IDataContextService dataContextService = null;
            try {
                dataContextService = FactoryService.CreateDataContextService.Invoke(null);
                var dataSource = DataProviderRepository.Current.Get(dataSourceName).GetData(null, null);
                using(var reportPropertiesProvider = new DataSortedPropertiesProvider(dataContextService.CreateDataContext(new DataContextOptions(true, false)), dataContextService)) {
                    GetPropertiesEventArgs propertiesEventArgs = null;
                    reportPropertiesProvider.GetListItemProperties(dataSource, dataMember, (s, a) => propertiesEventArgs = a);
                    return propertiesEventArgs.Properties.Select(x => PropertyDescriptorProxy.CreateFrom(x)).ToArray();
                }
            } finally {
                if(dataContextService is IDisposable)
                    ((IDisposable)dataContextService).Dispose();
            }
        }

        /// <summary>
        /// Builds the report between BeginInit and EndInit. EndInit runs even when the builder
        /// throws or the report type is not supported. The returned name carries the wizard prefix,
        /// so when a client later opens it, CreateReport starts from an empty report and loads the
        /// layout saved here.
        /// </summary>
        public virtual string AddNewReport(ReportModel model) {
            var result = new XtraReport();
            result.BeginInit();
            try {
                AssignReportDataSerializer(result);
                switch(model.ReportType) {
                    case ReportType.Label:
                        BuildLabelReport(result, model);
                        break;
                    case ReportType.Standard:
                        BuildStandardReport(result, model);
                        break;
                    default:
                        // FaultException reaches the client as a service fault, not as an
                        // unhandled server exception.
                        throw new FaultException("Unexpected report type: " + model.ReportType);
                }
            } finally {
                result.EndInit();
            }
            var reportName = CreateNewWizardGeneratedReportName();
            SaveReport(result, reportName);
            return reportName;
        }

        /// <summary>
        /// The report is bound to a DataProviderListSource made from the data source, table and
        /// schema names. Table and schema are both null when the model has no DataMemberName.
        /// </summary>
        static void BuildStandardReport(XtraReport report, ReportModel model) {
            var tableName = model.DataMemberName != null ? model.DataMemberName.Name : null;
            var schemaName = model.DataMemberName != null ? model.DataMemberName.SchemaName : null;
            report.DataSource = new DataProviderListSource(model.DataSourceName, tableName, schemaName);
            report.ReportPrintOptions.DetailCountAtDesignTime = DetailCountAtDesignTimeForGeneratedReports;

            // The report's Dpi goes into the layout info, so the builder works in the report's own
            // units.
            var reportInfo = new ReportInfoFactory().Create(model, report.Dpi);

            // The component factory is disposed once the builder has finished.
            using(var factory = new WizardComponentFactory(new XRNameCreationService(null))) {
                var reporBuilder = new ReportBuilder(report, factory, reportInfo);
                reporBuilder.Execute();
            }
        }

        /// <summary>
        /// Fills a PaperKindList, in the repository's sorted order, with every paper kind the label
        /// repository knows, then selects the model's chosen paper kind by id before
        /// LabelReportBuilder runs.
        /// </summary>
        static void BuildLabelReport(XtraReport report, ReportModel model) {
            report.ReportPrintOptions.DetailCountOnEmptyDataSource = DetailCountAtDesignTimeForGeneratedReports;

            LabelInfo labelInfo = new LabelInfoFactory().Create(model);
            ILabelProductRepository labelProductRepository = new LabelProductRepositoryFactory().Create();
            var paperKinds = labelProductRepository.GetSortedPaperKinds()
                .Select(ConvertToPaperKindItem);

            var paperKindsList = new PaperKindList(report.Dpi);

            foreach(var paperKind in paperKinds) {
                paperKindsList.Add(paperKind);
            }

            // The list has to be filled first, because the id is looked up among the items just
            // added.
            paperKindsList.CurrentID = model.CustomLabelInformation.PaperKindDataId;

            using(var factory = new WizardComponentFactory(new XRNameCreationService(null))) {
                var reporBuilder = new LabelReportBuilder(report, factory, labelInfo, paperKindsList);
                reporBuilder.Execute();
            }
        }

        /// <summary>
        /// EnumId is cast to System.Drawing.Printing.PaperKind. Only Custom uses the stored Width
        /// and Height; for a standard kind such as A4, the size comes from
        /// PageSizeInfo.GetPageSize, and Width and Height are ignored.
        /// </summary>
        static PaperKindItem ConvertToPaperKindItem(PaperKindData paperKindData) {
            Size size;
            var paperKind = (System.Drawing.Printing.PaperKind) paperKindData.EnumId;
            if(paperKind == System.Drawing.Printing.PaperKind.Custom) {
                size = new Size(paperKindData.Width, paperKindData.Height);
            } else {
                size = PageSizeInfo.GetPageSize(paperKind);
            }

            return new PaperKindItem(paperKindData.Name, size, paperKindData.Id, paperKind);
        }

        protected virtual string CreateNewWizardGeneratedReportName() {
            // The GUID is written in its default hyphenated 36-character form after the prefix, so
            // each call gives a new name.
            return string.Format("{0}{1}", WizardGeneratedNamePrefix, Guid.NewGuid());
        }

        /// <summary>
        /// Throws on null. The prefix test uses the string.StartsWith overload that compares with
        /// the current culture.
        /// </summary>
        protected virtual bool IsWizardGeneratedReportName(string reportName) {
            if(reportName == null) {
                throw new ArgumentNullException("reportName");
            }
            return reportName.StartsWith(WizardGeneratedNamePrefix);
        }

        public virtual ReportInformation GetReportInformation(InstanceIdentity identity) {
            // Attaches the version header before the report is created. The GetInformation reason
            // means FillDataSources is never called for this request.
            OperationEndpointService.AttachVersionHeaderToResponse();
            ConfiguredReport configuredReport = CreateReport(identity, ReportCreationReason.GetInformation);
            ReportInformation result = GetReportInformation(configuredReport);
            CommitChanges();
            return result;
        }

        /// <summary>
        /// The report is disposed in finally, even when GetReportInformation throws, but only when
        /// its configuration asks for it; designer-session reports are never disposed here.
        /// </summary>
        ReportInformation GetReportInformation(ConfiguredReport configuredReport) {
            XtraReport report = configuredReport.Report;
            try {
                return ReportFactory.GetReportInformation(report);
            } finally {
                if(configuredReport.Configuration.Dispose)
                    report.Dispose();
            }
        }

        public virtual DocumentId StartBuild(InstanceIdentity instanceIdentity, ReportBuildArgs buildArgs) {
            // Parameters from buildArgs are applied to the new report before the page data and
            // watermark are restored from their serialized form.
            ConfiguredReport configuredReport = CreateReport(instanceIdentity, buildArgs.Parameters, ReportCreationReason.StartBuild);
            PageData pageData = Helper.CreatePageData(buildArgs.SerializedPageData, SerializationService);
            Watermark watermark = Helper.RestoreWatermark(buildArgs.SerializedWatermark);
            MakeSessionUntransacted();
            return DocumentBuildService.StartBuild(configuredReport.Report, configuredReport.Configuration, pageData, watermark, Session);
        }

        public virtual void StopBuild(DocumentId documentId) {
            // Commits session changes only after the call returns; if the service throws, no
            // commit happens. The same holds for the other status and result calls below.
            DocumentBuildService.StopBuild(documentId, Session);
            CommitChanges();
        }

        public virtual BuildStatus GetBuildStatus(DocumentId documentId) {
            BuildStatus result = DocumentBuildService.GetBuildStatus(documentId, Session);
            CommitChanges();
            return result;
        }

        /// <summary>
        /// Like StartBuild and StartPrint, it makes the session untransacted and does not commit
        /// afterwards.
        /// </summary>
        public virtual byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility) {
            MakeSessionUntransacted();
            return DocumentBuildService.GetPages(documentId, pageIndexes, compatibility, Session);
        }

        public virtual DocumentData GetDocumentData(DocumentId documentId) {
            DocumentData result = DocumentBuildService.GetDocumentData(documentId, Session);
            CommitChanges();
            return result;
        }

        public virtual PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility) {
            MakeSessionUntransacted();
            return DocumentPrintService.StartPrint(documentId, compatibility, Session);
        }

        public virtual void StopPrint(PrintId printId) {
            DocumentPrintService.StopPrint(printId, Session);
            CommitChanges();
        }

        public virtual PrintStatus GetPrintStatus(PrintId printId) {
            PrintStatus result = DocumentPrintService.GetPrintStatus(printId, Session);
            CommitChanges();
            return result;
        }

        public virtual Stream GetPrintDocument(PrintId printId) {
            Stream result = DocumentPrintService.GetPrintDocument(printId, Session);
            CommitChanges();
            return result;
        }

        /// <summary>
        /// A completed document is removed here and the session is committed. Any other status is
        /// handed to the base class, and the early return skips this commit, although the mediator
        /// is still disposed by the using block.
        /// </summary>
        public override void ClearDocument(DocumentId documentId) {
            using(IDocumentMediator document = FactoryService.CreateDocumentMediatorBasic(documentId, Session)) {
                if(document.DocumentStatus == TaskStatus.Completed) {
                    Logger.Write("({0}) Clearing document", documentId.Value);
                    DocumentBuildService.RemoveDocument(documentId, Session);
                } else {
                    base.ClearDocument(documentId);
                    return;
                }
            }
            CommitChanges();
        }

        /// <summary>
        /// Default storage hooks: SaveReportLayout discards the bytes, and LoadReportLayout returns
        /// null, so CreateReport_Regular skips loading a layout and a wizard report stays empty.
        /// </summary>
        protected virtual void SaveReportLayout(string reportName, byte[] layoutData) { }
        protected virtual byte[] LoadReportLayout(string reportName) { return null; }
        protected virtual void RegisterDataSources(XtraReport report, string reportName) { }
        protected virtual void FillDataSources(XtraReport report, string reportName, bool isDesignActive) { }

        /// <summary>
        /// A null result from here makes CreateReport_RegularCore throw the "There is no such
        /// report." fault.
        /// </summary>
        protected virtual XtraReport CreateReportByName(string reportName) {
            return ReportFactory.Create(reportName);
        }

        /// <summary>
        /// Consulted only when the identity is not a valid session id. Returning true skips layout
        /// loading, parameters and data source filling.
        /// </summary>
        protected virtual bool TryCustomProcessInstanceIdentity(InstanceIdentity identity, out XtraReport result) {
            result = null;
            return false;
        }

        protected virtual void AssignReportDataSerializer(XtraReport report) {
            // Stores the context name under the key this extension reads, which ties the report to
            // the ReportDataSerializer registered in the static constructor.
            report.Extensions["DataSerializationExtension"] = ReportDataSerializer.ContextName;
        }

        /// <summary>
        /// For GetInformation it does nothing. For StartBuild it calls FillDataSources(report,
        /// name, false), and for StartDesign it passes true.
        /// </summary>
        void FillDataSourcesInternal(XtraReport report, string reportName, ReportCreationReason reason) {
            if(reason != ReportCreationReason.GetInformation)
                FillDataSources(report, reportName, reason == ReportCreationReason.StartDesign);
        }

        ConfiguredReport CreateReport(InstanceIdentity identity, ReportCreationReason reason) {
            return CreateReport(identity, null, reason);
        }

        /// <summary>
        /// Checks for a designer session id first, then the custom hook, and only then creation by
        /// name. Parameters are not applied on the custom hook path.
        /// </summary>
        ConfiguredReport CreateReport(InstanceIdentity identity, ReportParameter[] parameters, ReportCreationReason reason) {
            ConfiguredReport configuredReport = null;
            var instanceName = identity.Value;
            if(ReportProviderService.IsValidReportSessionId(instanceName)) {
                configuredReport = CreateReport_CloneFromDesignerSession(instanceName, parameters, reason);
            } else {
                XtraReport report;
                configuredReport = TryCustomProcessInstanceIdentity(identity, out report) ?
                    new ConfiguredReport(report) : CreateReport_Regular(instanceName, parameters, reason);
            }
            return configuredReport;
        }

        /// <summary>
        /// Order: create, configure the printing system, set the serializer, register data sources,
        /// load any stored layout, apply parameters, then fill data sources. StartDesign gives
        /// Dispose false and ForceCreateDocument true; every other reason gives Dispose true and
        /// ForceCreateDocument false.
        /// </summary>
        ConfiguredReport CreateReport_Regular(string reportName, ReportParameter[] parameters, ReportCreationReason reason) {
            var report = CreateReport_RegularCore(reportName);
            FactoryService.ConfigurePrintingSystem(report.PrintingSystem);
            AssignReportDataSerializer(report);
            RegisterDataSources(report, reportName);
            var layout = LoadReportLayout(reportName);
            if (layout != null)
            {
                using (var layoutStream = new MemoryStream(layout))
                {
                    report.LoadLayout(layoutStream);
                }
            }
            Helper.AssignParameters(report, parameters, FactoryService.CreateNestedParameterCollector());
            FillDataSourcesInternal(report, reportName, reason);
            bool forceCreateDocument = reason == ReportCreationReason.StartDesign;
            var reportConfig = new ReportConfiguration {
                Dispose = !forceCreateDocument,
                ForceCreateDocument = forceCreateDocument
            };
            return new ConfiguredReport(report, reportConfig);
        }

        /// <summary>
        /// A wizard-prefixed name never reaches CreateReportByName, so only names without the
        /// prefix can raise the missing-report fault.
        /// </summary>
        XtraReport CreateReport_RegularCore(string reportName) {
            if(IsWizardGeneratedReportName(reportName)) {
                return new XtraReport();
            }
            var result = CreateReportByName(reportName);
            if(result == null) {
                throw new FaultException("There is no such report.");
            }
            return result;
        }

        /// <summary>
        /// Makes a new instance of the session report's type and loads the layout copied from it,
        /// so the build works on a copy and never on the designer's report. When no session
        /// matches, the returned ConfiguredReport holds a null report.
        /// </summary>
        ConfiguredReport CreateReport_CloneFromDesignerSession(string reportName, ReportParameter[] parameters, ReportCreationReason reason) {
            XtraReport report = null;
            using(var layout = new MemoryStream()) {
                var reportType = CreateReport_CloneFromDesignerSession_GetTypeAndLayout(new ReportSessionId(reportName), layout);
                if(reportType != null) {
                    report = ReportFactory.Create(reportType);
                    FactoryService.ConfigurePrintingSystem(report.PrintingSystem);
                    AssignReportDataSerializer(report);
                    RegisterDataSources(report, reportName);
                    // SaveLayoutToXml left the stream at its end, so it must be rewound before the
                    // layout is read.
                    layout.Position = 0;
                    report.LoadLayoutFromXml(layout);

                    Helper.AssignParameters(report, parameters, FactoryService.CreateNestedParameterCollector());
                    FillDataSourcesInternal(report, reportName, reason);
                }
            }
            // The same configuration rule as CreateReport_Regular: only StartDesign keeps the
            // report alive and forces the document to be created.
            bool forceCreateDocument = reason == ReportCreationReason.StartDesign;
            var reportConfig = new ReportConfiguration {
                Dispose = !forceCreateDocument,
                ForceCreateDocument = forceCreateDocument
            };

            return new ConfiguredReport(report, reportConfig);
        }

        /// <summary>
        /// The callback writes into the caller's stream and records the report type; if the session
        /// passed in is null, the type stays null and the stream stays empty.
        /// </summary>
        Type CreateReport_CloneFromDesignerSession_GetTypeAndLayout(ReportSessionId designerSessionId, Stream layout) {
            Type reportType = null;
            ReportProviderService.ProcessReport(designerSessionId, Session, designerSession => {
                if (designerSession != null) {
                    reportType = designerSession.Report.GetType();
                    designerSession.Report.SaveLayoutToXml(layout);
                }
            });
            return reportType;
        }
    }
}
