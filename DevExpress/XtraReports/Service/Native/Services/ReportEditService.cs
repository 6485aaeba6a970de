/*
 * Turns reports into design-mode XAML pages for a report designer and applies edit actions to
 * them. StartDesign names unnamed controls, records the requested XAML compatibility for the
 * report, and returns the XAML with the serialized watermark and page settings. Edit runs each
 * action and renders the XAML again, and EndDesign forgets the stored compatibility. Rendering
 * builds the layout view document and then exports page 0 through an exporter made by the factory.
 * That exporter writes custom design properties and, when configured, points to images through
 * REST URIs instead of embedding them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using System.IO;
using System.Runtime.Serialization;
using DevExpress.Utils;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.XamlExport;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.Xpf.Printing.Service;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.Services {
	public class ReportEditService : IReportEditService {
		readonly IXRFactoryService factoryService;
		readonly IConfigurationService configurationContainer;
		readonly IOperationEndpointService operationEndpointService;
		readonly IResourceProviderService resourceProviderService;
		readonly ISerializationService serializationService;
		/// <summary>
		/// Walks every nested component under the report's bands and gives each one whose Name is
		/// null or empty a name from MakeUniqueName, based on its type and the report.
		/// </summary>
		static void ResolveUnnamedXRControls(XtraReport report) {
			NestedComponentEnumerator enumerator = new NestedComponentEnumerator(report.Bands);
			while(((NestedObjectEnumeratorBase)enumerator).MoveNext()) {
				if(string.IsNullOrEmpty(enumerator.Current.Name)) {
					enumerator.Current.Name = ReportServiceHelper.MakeUniqueName(((object)enumerator.Current).GetType(), report);
				}
			}
		}
		/// <summary>
		/// Keyed by report instance from StartDesign until EndDesign; a report that is not in it is
		/// rendered with the default compatibility.
		/// </summary>
		readonly ConcurrentDictionary<XtraReport, XamlCompatibility> compatibilities = new ConcurrentDictionary<XtraReport, XamlCompatibility>();
		public ReportEditService(IXRFactoryService factoryService, 
			IConfigurationService configurationContainer, IOperationEndpointService operationEndpointService, 
			IResourceProviderService resourceProviderService, ISerializationService serializationService) {
			Guard.ArgumentNotNull(factoryService, "factoryService");
			Guard.ArgumentNotNull(configurationContainer, "configurationContainer");
			Guard.ArgumentNotNull(operationEndpointService, "operationEndpointService");
			Guard.ArgumentNotNull(resourceProviderService, "resourceProviderService");
			Guard.ArgumentNotNull(serializationService, "serializationService");
			this.factoryService = factoryService;
			this.configurationContainer = configurationContainer;
			this.operationEndpointService = operationEndpointService;
			this.resourceProviderService = resourceProviderService;
			this.serializationService = serializationService;
		}
		/// <summary>
		/// Hooks WriteCustomProperties so the callback can fill a dictionary for each control. A
		/// non-empty dictionary is serialized with DataContractSerializer, using the service known
		/// types, and written as a dxren attribute.
		/// </summary>
		static void ConfigureXamlExporterToCustomizeDesignProperties(XamlExporter exporter, string reportName, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
			Dictionary<string, object> properties = new Dictionary<string, object>();
			DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, object>), ServiceKnownTypeProvider.GetKnownTypes(null));
			exporter.WriteCustomProperties += (s, e) => {
				XRControl control = (XRControl)e.Obj;
				if(customizeXamlElementsProperties != null)
					customizeXamlElementsProperties(reportName, control, properties);
				if(properties.Count == 0) {
					return;
				}
				using(MemoryStream dictionaryStream = new MemoryStream()) {
					serializer.WriteObject(dictionaryStream, properties);
					e.Writer.WriteAttribute(XamlNsPrefix.dxren, XamlAttribute.DesignPropertiesXRControlCustomProperties, DevExpress.Xpf.Printing.Service.Native.Helper.GetString(dictionaryStream));
				}
				// One dictionary and one serializer serve every control of an export, so the
				// dictionary is cleared after each write; when the callback adds nothing, no
				// attribute is written.
				properties.Clear();
			};
		}
		public DevExpress.XtraReports.ServiceModel.DataContracts.ReportDesignerPage StartDesign(DevExpress.XtraReports.UI.XtraReport report, string reportName, XamlCompatibility compatibility, ReportSessionId reportSessionId, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
			ResolveUnnamedXRControls(report);
			// Replaces any compatibility stored for the same report instance by an earlier
			// StartDesign.
			compatibilities[report] = compatibility;
			byte[] watermark = ReportServiceHelper.SerializeWatermark(report.Watermark);
			PageData pageData = new PageData(new MarginsF(report.Margins), report.PaperKind, report.Landscape);
			byte[] serializedPageData = SerializationServiceExtension.Serialize(serializationService, pageData);
			return new ReportDesignerPage() { ReportSessionId = reportSessionId, Xaml = this.GetReportXamlPage(report, reportName, customizeXamlElementsProperties), Watermark = watermark, PageData = serializedPageData };
		}
		public virtual string Edit(XtraReport report, string reportName, EditActionBase[] editActions, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
			// A null action list leaves the report unchanged and returns null instead of new XAML.
			if(editActions == null) {
				return null;
			}
			foreach(EditActionBase action in editActions) {
				// Actions are applied in array order, each through an invoker created for its
				// runtime type.
				EditActionInvokerFactory.Create(action.GetType()).Invoke(report, action);
			}
			return this.GetReportXamlPage(report, reportName, customizeXamlElementsProperties);
		}
		public virtual void EndDesign(XtraReport report) {
			XamlCompatibility xamlCompatibility;
			// Ending a report that was never started is ignored.
			compatibilities.TryRemove(report, out xamlCompatibility);
		}
		void ConfigureXamlExporterNotToEmbedImages(XamlExporter exporter, Document document) {
			// Images stay embedded when the document store asks for it or when no REST export
			// endpoint is known; only otherwise does the exporter resolve each image to a resource
			// URI.
			if(configurationContainer.DocumentStore.EmbedImagesToXamlOnReportDesign)
				return;
			Uri restEndpointUri = operationEndpointService.GetEndpointUri<IExportServiceRest>();
			if(restEndpointUri == null)
				return;
			exporter.EmbedImagesToXaml = false;
			exporter.ImageResolve += (s, e) => {
				e.Uri = GenerateImageUri(document.PrintingSystem, restEndpointUri, e.Image); 
			};
		}
		string GetReportXamlPage(XtraReport report, string reportName, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
			// The layout view document is created first, and the export below then reads the
			// report's PrintingSystem.Document.
			report.CreateLayoutViewDocument();
			Action<XamlExporter, Document> configureExporter = (exporter, document) => {
				exporter.IsDesignMode = true;
				ConfigureXamlExporterToCustomizeDesignProperties(exporter, reportName, customizeXamlElementsProperties);
				ConfigureXamlExporterNotToEmbedImages(exporter, document);
			};
			return GetReportXamlPage(report, configureExporter);
		}
		string GetReportXamlPage(XtraReport report, Action<XamlExporter, Document> configureExporter) {
			XamlCompatibility xamlCompatibility;
			if(!compatibilities.TryGetValue(report, out xamlCompatibility))
				xamlCompatibility = default(XamlCompatibility);
			// The factory delegate receives the compatibility and the configuration callback,
			// which it is expected to apply to the exporter it creates.
			XamlPagesExporter exporter = factoryService.CreateXamlPagesExporterComplex.Invoke(xamlCompatibility, configureExporter);
			using(MemoryStream memoryStream = new MemoryStream()) {
				// Only page index 0 is exported, into a memory stream that is turned into the
				// returned string.
				exporter.Export(report.PrintingSystem.Document, 0, memoryStream);
				return DevExpress.Xpf.Printing.Service.Native.Helper.GetString(memoryStream);
			}
		}
		/// <summary>
		/// Registers the image with the resource provider for that printing system. It then binds
		/// the returned path into the export service's resource URI template on the REST endpoint
		/// and returns the absolute URI.
		/// </summary>
		string GenerateImageUri(PrintingSystemBase context, Uri restEndpointUri, Image image) {
			string path = resourceProviderService.AddImage(context, image);
			Uri uri = ExportService.GetResourceUriTemplate.BindByPosition(restEndpointUri, path);
			return uri.AbsoluteUri;
		}
	}
}
