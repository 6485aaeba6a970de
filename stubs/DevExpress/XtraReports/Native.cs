// Stand-in for the parts of the DevExpress report engine and data browsing that the report service (013) and its
// LightSwitch extension (042) call (DevExpress.XtraReports.Native, .Data, .Design, .Serialization, .Wizards,
// DevExpress.Data.Browsing, DevExpress.Data.XtraReports.*): parameter collection over a report's controls, the data
// context's item properties from the framework's type descriptors, registered data providers, and a wizard that
// puts one label per column (standard report) or per label (label report) into the detail band.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.Data
{
    public interface IXRBinding { string DataMember { get; } }
}

namespace DevExpress.XtraReports.Native
{
    public interface INamedDataSourceContainer
    {
        void RegisterDataSourceName(string name, object component);
        object GetDataSource(string name);
    }
    public interface IDataContainer { object DataSource { get; set; } }
    public interface ICalculatedField { string Name { get; } }
    public interface IReport { void RaiseParametersRequestBeforeShow(ParameterInfo[] parametersInfo); }

    public class ParameterInfo
    {
        public ParameterInfo(Parameter parameter, DevExpress.Utils.Function<System.Windows.Forms.Control, Parameter> editorFactory) { Parameter = parameter; }
        public Parameter Parameter { get; private set; }
    }

    /// <summary>Collects the report's parameters, then those each control contributes, with their paths.</summary>
    public class NestedParameterCollector
    {
        public IEnumerable<ParameterPath> EnumerateParameters(XtraReport report)
        {
            List<ParameterPath> result = report.Parameters.Select(p => new ParameterPath(p, p.Name)).ToList();
            result.AddRange(ProcessCurrentXRControl(report, null));
            foreach(XRControl control in report.AllControls())
                result.AddRange(ProcessCurrentXRControl(control, report.Name));
            OnParametersCollected();
            return result;
        }
        protected virtual IEnumerable<ParameterPath> ProcessCurrentXRControl(XRControl control, string path) { yield break; }
        protected virtual void OnParametersCollected() { }
        protected static string ConcatPath(params string[] parts) { return string.Join(".", parts.Where(p => !string.IsNullOrEmpty(p))); }
    }

    public static class LookUpHelper
    {
        public static object[] GetLookUpValues(LookUpSettings settings, DataContext dataContext) { return settings == null ? null : new object[0]; }
    }

    public class ReportPrintContextNoninteractive { }
    public static class ReportRuntime
    {
        static readonly Dictionary<Type, object> printContexts = new Dictionary<Type, object>();
        public static void RegisterPrintContext(object printContext, Type reportType) { lock(printContexts) printContexts[reportType] = printContext; }
    }
    public static class SerializationService
    {
        static readonly Dictionary<string, object> serializers = new Dictionary<string, object>();
        public static void RegisterSerializer(string name, object serializer) { lock(serializers) serializers[name] = serializer; }
    }
}

namespace DevExpress.XtraReports.Serialization
{
    public class ReportDataSerializer { public const string ContextName = "XtraReportsService"; }
}

namespace DevExpress.XtraReports.Native.Data
{
    public class XRDataContextBase : DataContext
    {
        public XRDataContextBase(IEnumerable<DevExpress.XtraReports.Native.ICalculatedField> calculatedFields) { }
    }
    public abstract class XRDataContextServiceBase : IDataContextService
    {
        protected XRDataContextServiceBase(XtraReport report) { Report = report; }
        protected XtraReport Report { get; private set; }
        protected IEnumerable<DevExpress.XtraReports.Native.ICalculatedField> CalculatedFields { get { return Enumerable.Empty<DevExpress.XtraReports.Native.ICalculatedField>(); } }
        public DataContext CreateDataContext(DataContextOptions options) { return CreateDataContextInternal(options); }
        protected abstract DataContext CreateDataContextInternal(DataContextOptions options);
    }
}

namespace DevExpress.XtraReports.Design
{
    public static class ControlDisposer
    {
        public static void ProcessControl(XRControl control) { control.Parent = null; control.Dispose(); }
    }
    public static class ControlBoundsSetter
    {
        public static void SetBounds(XRControl control, RectangleF bounds, IComponentChangeService changeService) { control.BoundsF = bounds; }
    }
}

namespace DevExpress.XtraReports.Native
{
    public class NestedComponentEnumerator : NestedObjectEnumeratorBase
    {
        public NestedComponentEnumerator(IEnumerable<XRControl> controls) : base(controls.SelectMany(c => new[] { c }.Concat(c.AllControls()))) { }
    }
    public class NestedObjectEnumeratorBase
    {
        readonly IEnumerator<XRControl> items;
        public NestedObjectEnumeratorBase(IEnumerable<XRControl> items) { this.items = items.ToList().GetEnumerator(); }
        public XRControl Current { get { return items.Current; } }
        public bool MoveNext() { return items.MoveNext(); }
    }
}

namespace DevExpress.Data.Browsing
{
    public class DataContext { }
    public class DataContextOptions
    {
        public DataContextOptions(bool useCalculatedFields, bool useParameters) { UseCalculatedFields = useCalculatedFields; }
        public bool UseCalculatedFields { get; private set; }
    }
    public static class FakedListCreator
    {
        public static IList CreateFakedList(object dataSource)
        {
            return dataSource as IList ?? (dataSource is IEnumerable ? ((IEnumerable)dataSource).Cast<object>().ToList() : new List<object> { dataSource });
        }
    }
}

namespace DevExpress.Data.Browsing.Design
{
    public interface IDataContextService { DataContext CreateDataContext(DataContextOptions options); }
    public class GetPropertiesEventArgs : EventArgs
    {
        public GetPropertiesEventArgs(PropertyDescriptor[] properties) { Properties = properties; }
        public PropertyDescriptor[] Properties { get; private set; }
    }
    /// <summary>The properties of a data source's member, sorted by name.</summary>
    public class DataSortedPropertiesProvider : IDisposable
    {
        public DataSortedPropertiesProvider(DataContext dataContext, IDataContextService dataContextService) { }
        public void GetItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback)
        {
            callback(this, new GetPropertiesEventArgs(Sorted(Member(dataSource, dataMember))));
        }
        public void GetListItemProperties(object dataSource, string dataMember, EventHandler<GetPropertiesEventArgs> callback)
        {
            object member = Member(dataSource, dataMember);
            IList list = member as IList ?? (member as IListSource)?.GetList();
            callback(this, new GetPropertiesEventArgs(list != null && list.Count > 0 ? Sorted(list[0]) : new PropertyDescriptor[0]));
        }
        static object Member(object dataSource, string dataMember)
        {
            foreach(string name in (dataMember ?? "").Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)) {
                if(dataSource == null) break;
                PropertyDescriptor property = TypeDescriptor.GetProperties(dataSource)[name];
                dataSource = property == null ? null : property.GetValue(dataSource);
            }
            return dataSource;
        }
        static PropertyDescriptor[] Sorted(object value)
        {
            return value == null ? new PropertyDescriptor[0] : TypeDescriptor.GetProperties(value).Cast<PropertyDescriptor>().OrderBy(p => p.Name).ToArray();
        }
        public void Dispose() { }
    }
}

namespace DevExpress.Data.XtraReports.DataProviders
{
    public interface IDataProvider
    {
        IEnumerable<TableInfo> GetTables();
        IEnumerable<TableInfo> GetViews();
        IEnumerable<ColumnInfo> GetColumns(string tableName, string schemaName);
        object GetData(string tableName, string schemaName);
    }
    /// <summary>The data providers an application registers, by data source name.</summary>
    public class DataProviderRepository
    {
        public static readonly DataProviderRepository Current = new DataProviderRepository();
        readonly Dictionary<DataSourceInfo, IDataProvider> providers = new Dictionary<DataSourceInfo, IDataProvider>();
        public void Register(DataSourceInfo info, IDataProvider provider) { providers[info] = provider; }
        public IEnumerable<DataSourceInfo> EnumerateDataSourceInfo() { return providers.Keys; }
        public IDataProvider Get(string name) { return providers.First(p => p.Key.Name == name).Value; }
    }
    /// <summary>A report's data source that reads a table of a registered provider when it is listed.</summary>
    public class DataProviderListSource : IListSource
    {
        readonly string dataSourceName, tableName, schemaName;
        public DataProviderListSource(string dataSourceName, string tableName, string schemaName) { this.dataSourceName = dataSourceName; this.tableName = tableName; this.schemaName = schemaName; }
        public bool ContainsListCollection { get { return false; } }
        public IList GetList() { return FakedListCreator.CreateFakedList(DataProviderRepository.Current.Get(dataSourceName).GetData(tableName, schemaName)); }
    }
}

namespace DevExpress.Data.XtraReports.Labels
{
    public class PaperKindData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int EnumId { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
    public interface ILabelProductRepository { IEnumerable<PaperKindData> GetSortedPaperKinds(); }
    public class LabelProductRepositoryFactory
    {
        /// <summary>The common paper sizes as label sheets.</summary>
        public ILabelProductRepository Create() { return new PaperKindRepository(); }
        class PaperKindRepository : ILabelProductRepository
        {
            public IEnumerable<PaperKindData> GetSortedPaperKinds()
            {
                return DevExpress.XtraPrinting.Native.PageSizeInfo.PageSizes.Select(p => new PaperKindData { Id = (int)p.Key, Name = p.Key.ToString(), EnumId = (int)p.Key, Width = p.Value.Width, Height = p.Value.Height }).OrderBy(p => p.Name);
            }
        }
    }
}

namespace DevExpress.Data.XtraReports.Wizard
{
    public class ReportInfo { public string[] Columns { get; set; } public float Dpi { get; set; } }
    public class ReportInfoFactory
    {
        public ReportInfo Create(ReportModel model, float dpi)
        {
            TableInfoName table = model.DataMemberName;
            IEnumerable<ColumnInfo> columns = table == null ? Enumerable.Empty<ColumnInfo>() :
                DevExpress.Data.XtraReports.DataProviders.DataProviderRepository.Current.Get(model.DataSourceName).GetColumns(table.Name, table.SchemaName);
            return new ReportInfo { Columns = columns.Select(c => c.Name).ToArray(), Dpi = dpi };
        }
    }
}

namespace DevExpress.XtraReports.Wizards
{
    using DevExpress.Data.XtraReports.Wizard;
    public interface IComponentFactory { IComponent Create(Type type); }
    public class LabelInfo
    {
        public float LabelWidth { get; set; }
        public float LabelHeight { get; set; }
        public float VPitch { get; set; }
        public float HPitch { get; set; }
        public float TopMargin { get; set; }
        public float SideMargin { get; set; }
    }
    public class PaperKindItem
    {
        public PaperKindItem(string name, Size size, int id, PaperKind paperKind) { Name = name; Size = size; Id = id; PaperKind = paperKind; }
        public string Name { get; private set; }
        public Size Size { get; private set; }
        public int Id { get; private set; }
        public PaperKind PaperKind { get; private set; }
    }
    public class PaperKindList : List<PaperKindItem>
    {
        public PaperKindList(float dpi) { }
        public int CurrentID { get; set; }
        public PaperKindItem Current { get { return this.FirstOrDefault(p => p.Id == CurrentID); } }
    }
    /// <summary>Names new components after their type, numbered past the names the container holds.</summary>
    public class XRNameCreationService : INameCreationService
    {
        public XRNameCreationService(IServiceProvider serviceProvider) { }
        public string CreateName(IContainer container, Type dataType)
        {
            int i = 1;
            while(container != null && container.Components[dataType.Name.ToLowerInvariant() + i] != null) i++;
            return dataType.Name.ToLowerInvariant() + i;
        }
        public bool IsValidName(string name) { return !string.IsNullOrEmpty(name); }
        public void ValidateName(string name) { if(!IsValidName(name)) throw new ArgumentException(name); }
    }
    public class ReportBuilder
    {
        readonly XtraReport report; readonly IComponentFactory factory; readonly ReportInfo info;
        public ReportBuilder(XtraReport report, IComponentFactory factory, ReportInfo info) { this.report = report; this.factory = factory; this.info = info; }
        /// <summary>A detail band with one label a column, bound to it, side by side.</summary>
        public void Execute()
        {
            DetailBand detail = (DetailBand)factory.Create(typeof(DetailBand));
            detail.HeightF = 25;
            float width = 650f / Math.Max(1, info.Columns.Length);
            for(int i = 0; i < info.Columns.Length; i++) {
                XRLabel label = (XRLabel)factory.Create(typeof(XRLabel));
                label.BoundsF = new RectangleF(i * width, 0, width, 25);
                label.DataBindings.Add(new XRBinding("Text", null, info.Columns[i]));
                label.Parent = detail;
            }
            detail.Parent = report;
        }
    }
    public class LabelReportBuilder
    {
        readonly XtraReport report; readonly IComponentFactory factory; readonly LabelInfo info; readonly PaperKindList paperKinds;
        public LabelReportBuilder(XtraReport report, IComponentFactory factory, LabelInfo info, PaperKindList paperKinds) { this.report = report; this.factory = factory; this.info = info; this.paperKinds = paperKinds; }
        /// <summary>The paper of the chosen kind, and a detail band holding one label of the label's size.</summary>
        public void Execute()
        {
            if(paperKinds.Current != null) report.PaperKind = paperKinds.Current.PaperKind;
            report.Margins = new Margins((int)info.SideMargin, (int)info.SideMargin, (int)info.TopMargin, (int)info.TopMargin);
            DetailBand detail = (DetailBand)factory.Create(typeof(DetailBand));
            detail.HeightF = info.VPitch;
            XRLabel label = (XRLabel)factory.Create(typeof(XRLabel));
            label.SizeF = new SizeF(info.LabelWidth, info.LabelHeight);
            label.Parent = detail;
            detail.Parent = report;
        }
    }
}
