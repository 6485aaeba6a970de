// Stand-in for the DevExpress document (printing) service framework (DevExpress.Xpf.Printing.Service and its Native,
// Services and XamlExport namespaces) under the report service (013): a container that creates the registered
// services with their constructor arguments, the export service base over a session's stored documents (export as
// plain text, pages parted by form feeds) and plain XAML of a page's texts. No WCF host is here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using System.Threading;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpo;
using DevExpress.XtraPrinting;

namespace DevExpress.Xpf.Printing.Service.Native
{
    public interface IIntegrityContainer : IServiceProvider
    {
        void RegisterType<TFrom, TTo>() where TTo : TFrom;
        void RegisterInstance<T>(T instance);
        T Resolve<T>();
    }

    /// <summary>Creates each registered type once, filling its constructor from the container.</summary>
    public class IntegrityContainer : IIntegrityContainer
    {
        readonly Dictionary<Type, Type> types = new Dictionary<Type, Type>();
        readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        public void RegisterType<TFrom, TTo>() where TTo : TFrom { types[typeof(TFrom)] = typeof(TTo); instances.Remove(typeof(TFrom)); }
        public void RegisterInstance<T>(T instance) { instances[typeof(T)] = instance; }
        public T Resolve<T>() { return (T)Resolve(typeof(T)); }
        public object GetService(Type serviceType) { return Resolve(serviceType); }
        object Resolve(Type type)
        {
            lock(instances) {
                object instance;
                if(instances.TryGetValue(type, out instance)) return instance;
                Type concrete;
                if(!types.TryGetValue(type, out concrete)) concrete = type;
                if(concrete.IsInterface || concrete.IsAbstract) return null;
                ConstructorInfo constructor = concrete.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .OrderByDescending(c => c.GetParameters().Length).First();
                instance = constructor.Invoke(constructor.GetParameters().Select(p => p.ParameterType == typeof(IIntegrityContainer) ? this : Resolve(p.ParameterType)).ToArray());
                return instances[type] = instance;
            }
        }
    }

    public static class IntegrityContainerExtensions
    {
        public static void RegisterType<TFrom, TTo>(IIntegrityContainer container) where TTo : TFrom { container.RegisterType<TFrom, TTo>(); }
    }

    public class IntegrityContainerCreator
    {
        public IntegrityContainerCreator(int priority, Func<IIntegrityContainer> action) { Priority = priority; Action = action; }
        public int Priority { get; private set; }
        public Func<IIntegrityContainer> Action { get; private set; }
    }

    /// <summary>The process's container: the creator of the highest priority makes it on first use.</summary>
    public class ServiceContainer
    {
        public static readonly ServiceContainer DefaultContainer = new ServiceContainer();
        IntegrityContainerCreator creator;
        IIntegrityContainer current;
        public void SafeSetContainer(IntegrityContainerCreator value)
        {
            lock(this) if(creator == null || value.Priority > creator.Priority) { creator = value; current = null; }
        }
        public IIntegrityContainer Current { get { lock(this) return current ?? (current = creator.Action()); } }
    }

    public class Bootstrapper
    {
        protected static IIntegrityContainer CreateInitializedContainer(Bootstrapper bootstrapper)
        {
            IntegrityContainer container = new IntegrityContainer();
            bootstrapper.InitializeContainerCore(container);
            return container;
        }
        protected virtual void InitializeContainerCore(IIntegrityContainer container)
        {
            container.RegisterType<IConfigurationService, ConfigurationService>();
            container.RegisterType<ISerializationService, DataContractSerializationService>();
            container.RegisterType<IResourceProviderService, ResourceProviderService>();
            container.RegisterType<IOperationEndpointService, OperationEndpointService>();
            container.RegisterType<IThreadFactoryService, ThreadFactoryService>();
        }
    }

    public static class Helper
    {
        public static string GetString(MemoryStream stream) { return Encoding.UTF8.GetString(stream.ToArray()); }
    }

    public interface IDocumentMediator : IDisposable { TaskStatus DocumentStatus { get; } }

    /// <summary>A built document as a session stores it: its state and its pages' texts.</summary>
    public class StoredDocument
    {
        public StoredDocument() { Pages = new List<Page>(); Created = DateTime.Now; }
        public string Id { get; set; }
        public string Name { get; set; }
        public TaskStatus Status { get; set; }
        public string Fault { get; set; }
        public DateTime Created { get; set; }
        public List<Page> Pages { get; private set; }
    }

    class DocumentMediator : IDocumentMediator
    {
        readonly StoredDocument document;
        public DocumentMediator(DocumentId id, Session session) { document = session.GetObjectByKey<StoredDocument>(id.Value); }
        public TaskStatus DocumentStatus { get { return document == null ? TaskStatus.Fault : document.Status; } }
        public void Dispose() { }
    }
}

namespace DevExpress.Xpf.Printing.Service.Native.Services
{
    public static class ServiceProviderExtensions
    {
        public static T GetService<T>(this IServiceProvider provider) { return (T)provider.GetService(typeof(T)); }
    }
    public interface ISerializationService { byte[] Serialize(object value); T Deserialize<T>(byte[] data); }
    public static class SerializationServiceExtension
    {
        public static byte[] Serialize(ISerializationService service, object value) { return service.Serialize(value); }
    }
    public class DataContractSerializationService : ISerializationService
    {
        public byte[] Serialize(object value)
        {
            using(MemoryStream stream = new MemoryStream()) { new DataContractSerializer(value.GetType()).WriteObject(stream, value); return stream.ToArray(); }
        }
        public T Deserialize<T>(byte[] data)
        {
            using(MemoryStream stream = new MemoryStream(data)) return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }
    }
    public class DocumentStoreConfiguration { public bool EmbedImagesToXamlOnReportDesign { get; set; } public TimeSpan KeepInterval { get; set; } }
    public interface IConfigurationService { DocumentStoreConfiguration DocumentStore { get; } }
    public class ConfigurationService : IConfigurationService
    {
        readonly DocumentStoreConfiguration store = new DocumentStoreConfiguration { EmbedImagesToXamlOnReportDesign = true, KeepInterval = TimeSpan.FromHours(1) };
        public DocumentStoreConfiguration DocumentStore { get { return store; } }
    }
    /// <summary>Images a document's pages point at, kept per printing system.</summary>
    public interface IResourceProviderService { string AddImage(PrintingSystemBase context, System.Drawing.Image image); void Clear(PrintingSystemBase context); }
    public class ResourceProviderService : IResourceProviderService
    {
        readonly Dictionary<PrintingSystemBase, List<System.Drawing.Image>> images = new Dictionary<PrintingSystemBase, List<System.Drawing.Image>>();
        public string AddImage(PrintingSystemBase context, System.Drawing.Image image)
        {
            lock(images) {
                List<System.Drawing.Image> list;
                if(!images.TryGetValue(context, out list)) images[context] = list = new List<System.Drawing.Image>();
                list.Add(image);
                return context.GetHashCode() + "/" + (list.Count - 1);
            }
        }
        public void Clear(PrintingSystemBase context) { lock(images) images.Remove(context); }
    }
    public interface IOperationEndpointService { Uri GetEndpointUri<T>(); void AttachVersionHeaderToResponse(); }
    /// <summary>No WCF host is here: the operation has no endpoint and no response header.</summary>
    public class OperationEndpointService : IOperationEndpointService
    {
        public virtual Uri GetEndpointUri<T>() { return null; }
        public virtual void AttachVersionHeaderToResponse() { }
    }
    public interface IThreadFactoryService { void Start(ThreadStart threadStart, ApartmentState apartmentState); }
    public class ThreadFactoryService : IThreadFactoryService
    {
        public virtual void Start(ThreadStart threadStart, ApartmentState apartmentState)
        {
            Thread thread = new Thread(threadStart) { IsBackground = true };
            thread.SetApartmentState(apartmentState);
            thread.Start();
        }
    }
    public interface IDALUtilityService { Session CreateSession(); }
    public class DALUtilityService : IDALUtilityService
    {
        public DALUtilityService(IConfigurationService configurationService) { }
        protected virtual List<Assembly> DataStoreSchemaAssemblies { get { return new List<Assembly> { typeof(DALUtilityService).Assembly }; } }
        public Session CreateSession() { return new Session(); }
    }
    public interface ICleanService { void SafeStart(); }
    /// <summary>Removes the stored documents older than the configured keep interval, on a thread of its own.</summary>
    public class CleanService : ICleanService
    {
        readonly IDALUtilityService dalUtilityService;
        readonly IConfigurationService configurationService;
        readonly IThreadFactoryService threadFactoryService;
        public CleanService(IDALUtilityService dalUtilityService, IConfigurationService configurationService, IThreadFactoryService threadFactoryService)
        {
            this.dalUtilityService = dalUtilityService;
            this.configurationService = configurationService;
            this.threadFactoryService = threadFactoryService;
        }
        public void SafeStart() { threadFactoryService.Start(() => Clean(), ApartmentState.MTA); }
        public void Clean() { CleanCore(DateTime.Now - configurationService.DocumentStore.KeepInterval, dalUtilityService.CreateSession()); }
        protected virtual void CleanCore(DateTime criteria, Session session)
        {
            session.Delete(session.Query<StoredDocument>().Where(d => d.Created < criteria).ToList());
        }
    }
    public interface ILoggingService { void Write(string format, params object[] args); }
    public class DefaultLogger : ILoggingService
    {
        public static readonly ILoggingService Current = new DefaultLogger();
        public void Write(string format, params object[] args) { System.Diagnostics.Trace.WriteLine(string.Format(format, args)); }
    }
    public interface IFactoryService
    {
        PrintingSystemBase CreatePrintingSystem();
        void ConfigurePrintingSystem(PrintingSystemBase printingSystem);
        IDocumentMediator CreateDocumentMediator(DocumentId documentId, Session session);
        Func<DevExpress.XtraReports.ServiceModel.DataContracts.XamlCompatibility, Action<DevExpress.Xpf.Printing.XamlExport.XamlExporter, Document>, DevExpress.Xpf.Printing.XamlExport.XamlPagesExporter> CreateXamlPagesExporterComplex { get; }
    }
    public static class FactoryServiceExtension
    {
        public static IDocumentMediator CreateDocumentMediatorBasic(this IFactoryService service, DocumentId documentId, Session session) { return service.CreateDocumentMediator(documentId, session); }
    }
    public class FactoryService : IFactoryService
    {
        public FactoryService(IIntegrityContainer integrityContainer)
        {
            IntegrityContainer = integrityContainer;
            CreateXamlPagesExporterComplex = (compatibility, configure) => new DevExpress.Xpf.Printing.XamlExport.XamlPagesExporter(configure);
        }
        protected IIntegrityContainer IntegrityContainer { get; private set; }
        public Func<DevExpress.XtraReports.ServiceModel.DataContracts.XamlCompatibility, Action<DevExpress.Xpf.Printing.XamlExport.XamlExporter, Document>, DevExpress.Xpf.Printing.XamlExport.XamlPagesExporter> CreateXamlPagesExporterComplex { get; set; }
        public PrintingSystemBase CreatePrintingSystem() { return CreatePrintingSystemCore(); }
        protected virtual PrintingSystemBase CreatePrintingSystemCore() { PrintingSystemBase ps = new PrintingSystemBase(); ConfigurePrintingSystem(ps); return ps; }
        public virtual void ConfigurePrintingSystem(PrintingSystemBase printingSystem) { }
        public IDocumentMediator CreateDocumentMediator(DocumentId documentId, Session session) { return new DocumentMediator(documentId, session); }
        /// <summary>Hands the object on: the stand-in's services take what they need in their constructors.</summary>
        protected T WrapWithDependencyResolving<T>(T value) { return value; }
    }
}

namespace DevExpress.Xpf.Printing
{
    /// <summary>The data contract types a service's serializers know beside the declared ones.</summary>
    public static class ServiceKnownTypeProvider
    {
        static readonly List<Type> knownTypes = new List<Type>();
        public static void Register(IEnumerable<Type> types) { lock(knownTypes) knownTypes.AddRange(types.Except(knownTypes).ToList()); }
        public static IEnumerable<Type> GetKnownTypes(System.Reflection.ICustomAttributeProvider provider) { lock(knownTypes) return knownTypes.ToArray(); }
    }
}

namespace DevExpress.Xpf.Printing.Native
{
    /// <summary>Tells whether a control's value can be bound on the client, and how the binding is written for it.</summary>
    public interface IClientBindingExportHelper
    {
        bool CanBindOnClient(object component);
        string SaveToStringDefaultClientBinding(object component);
        string GetDefaultBindingPropertyName(object component);
    }
    public interface IClientXRShapeExportService { }
    public class ClientXRShapeExportService : IClientXRShapeExportService { }
    public interface IClientXRLineExportService { }
    public class ClientXRLineExportService : IClientXRLineExportService { }
}

namespace DevExpress.Xpf.Printing.Service
{
    public interface IExportService
    {
        void ClearDocument(DocumentId documentId);
        ExportId StartExport(DocumentId documentId, DocumentExportArgs args);
        ExportStatus GetExportStatus(ExportId exportId);
        byte[] GetExportedDocument(ExportId exportId);
    }
    public interface IExportServiceRest { }

    /// <summary>The service base: the container's services, a session over the stored documents, and export of a built document.</summary>
    public class ExportService : IExportService
    {
        public static readonly UriTemplate GetResourceUriTemplate = new UriTemplate("resource/{path}");
        static readonly Dictionary<string, byte[]> exports = new Dictionary<string, byte[]>();
        Session session;
        public ExportService(IServiceProvider serviceProvider) { ServiceProvider = serviceProvider; }
        public static void StaticInitialize() { }
        protected IServiceProvider ServiceProvider { get; private set; }
        protected Session Session { get { return session ?? (session = ServiceProvider.GetService<IDALUtilityService>().CreateSession()); } }
        protected ISerializationService SerializationService { get { return ServiceProvider.GetService<ISerializationService>(); } }
        protected IOperationEndpointService OperationEndpointService { get { return ServiceProvider.GetService<IOperationEndpointService>(); } }
        protected void CommitChanges() { Session.CommitTransaction(); }
        /// <summary>The session keeps changes at once; it has no transaction to leave.</summary>
        protected void MakeSessionUntransacted() { }
        public virtual void ClearDocument(DocumentId documentId)
        {
            StoredDocument document = Session.GetObjectByKey<StoredDocument>(documentId.Value);
            if(document != null) Session.Delete(document);
        }
        public virtual ExportId StartExport(DocumentId documentId, DocumentExportArgs args)
        {
            StoredDocument document = Session.GetObjectByKey<StoredDocument>(documentId.Value);
            if(document == null || document.Status != TaskStatus.Completed) throw new ArgumentException("The document is not built.");
            string separator = args.Format == ExportFormat.Csv ? ";" : "\t";
            string text = string.Join("\f", document.Pages.Select(page => string.Join(Environment.NewLine,
                page.Bricks.GroupBy(b => b.Rect.Top).OrderBy(g => g.Key).Select(line => string.Join(separator, line.OrderBy(b => b.Rect.Left).Select(b => b.Text))))));
            ExportId id = new ExportId { Value = Guid.NewGuid().ToString() };
            lock(exports) exports[id.Value] = Encoding.UTF8.GetBytes(text);
            return id;
        }
        public virtual ExportStatus GetExportStatus(ExportId exportId)
        {
            lock(exports) return new ExportStatus { Status = exports.ContainsKey(exportId.Value) ? TaskStatus.Completed : TaskStatus.Fault };
        }
        public virtual byte[] GetExportedDocument(ExportId exportId) { lock(exports) return exports[exportId.Value]; }
    }
}

namespace DevExpress.Xpf.Printing.XamlExport
{
    public class WriteCustomPropertiesEventArgs : EventArgs
    {
        public object Obj { get; set; }
        public XamlWriter Writer { get; set; }
    }
    public class ImageResolveEventArgs : EventArgs { public System.Drawing.Image Image { get; set; } public string Uri { get; set; } }
    public class XamlWriter
    {
        readonly StringBuilder builder;
        public XamlWriter(StringBuilder builder) { this.builder = builder; }
        public void WriteAttribute(string prefix, string name, string value) { builder.AppendFormat(" {0}:{1}=\"{2}\"", prefix, name, SecurityElement.Escape(value)); }
    }
    public static class XamlNsPrefix { public const string dxren = "dxren"; }
    public static class XamlAttribute { public const string DesignPropertiesXRControlCustomProperties = "DesignProperties.XRControlCustomProperties"; }

    public class XamlExporter
    {
        public bool IsDesignMode { get; set; }
        public bool EmbedImagesToXaml { get; set; }
        public event EventHandler<WriteCustomPropertiesEventArgs> WriteCustomProperties;
        public event EventHandler<ImageResolveEventArgs> ImageResolve;
        /// <summary>A page's texts as TextBlocks at their places on a Canvas; in design mode each control's custom properties are added.</summary>
        public string ExportPage(Page page)
        {
            StringBuilder xaml = new StringBuilder();
            xaml.AppendFormat("<Canvas Width=\"{0}\" Height=\"{1}\">", page.Size.Width, page.Size.Height);
            foreach(TextBrick brick in page.Bricks) {
                xaml.AppendFormat("<TextBlock Canvas.Left=\"{0}\" Canvas.Top=\"{1}\" Width=\"{2}\" Height=\"{3}\" Text=\"{4}\"",
                    brick.Rect.Left, brick.Rect.Top, brick.Rect.Width, brick.Rect.Height, SecurityElement.Escape(brick.Text ?? ""));
                if(IsDesignMode && WriteCustomProperties != null && brick.Owner != null)
                    WriteCustomProperties(this, new WriteCustomPropertiesEventArgs { Obj = brick.Owner, Writer = new XamlWriter(xaml) });
                xaml.Append(" />");
            }
            return xaml.Append("</Canvas>").ToString();
        }
    }

    public class XamlPagesExporter
    {
        readonly Action<XamlExporter, Document> configure;
        public XamlPagesExporter(Action<XamlExporter, Document> configure) { this.configure = configure; }
        public void Export(Document document, int pageIndex, Stream stream)
        {
            XamlExporter exporter = new XamlExporter();
            if(configure != null) configure(exporter, document);
            byte[] data = Encoding.UTF8.GetBytes(exporter.ExportPage(document.Pages[pageIndex]));
            stream.Write(data, 0, data.Length);
        }
    }
}
