/*
 * Holds replaceable factory delegates for report service objects and sets up the printing systems
 * used by the service. Each factory property setter rejects null and stores a wrapper that passes
 * every created object through WrapWithDependencyResolving before returning it. The constructor
 * assigns the defaults through these same setters, so default objects are wrapped just like
 * replacements. CreatePrintingSystemCore makes a report printing system and then configures it,
 * which swaps in service-specific URL, binding, shape and line export services.
 */
namespace DevExpress.XtraReports.Service.Native.Services {
	using System;
	using DevExpress.Data.Browsing.Design;
	using DevExpress.Utils;
	using DevExpress.Xpo;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.ServiceModel.DataContracts;
	using DevExpress.XtraReports.UI;
	using DevExpress.Xpf.Printing.Native;
	using DevExpress.Xpf.Printing.Service.Native;
	using DevExpress.Xpf.Printing.Service.Native.Services;
	using DevExpress.XtraReports.Service.Common;


	public static class XRFactoryServiceExtension {
		/// <summary>
		/// Passes false for the createPrintDocument argument of the mediator factory.
		/// </summary>
		public static IPrintMediator CreatePrintMediatorBasic(this IXRFactoryService service, PrintId printId, Session session) {
			return service.CreatePrintMediator(printId, session, false);
		}
	}

	public class XRFactoryService : FactoryService, IXRFactoryService {
		public XRFactoryService(IIntegrityContainer integrityContainer)
			: base(integrityContainer)
		{
			// Assigning through the properties rather than the fields is what makes the defaults
			// go through dependency resolving.
			this.CreateNestedParameterCollector = () => new NestedParameterCollector();
			this.CreateDocumentPrinter          = () => new DocumentPrinter();
			this.CreateDocumentBuilder          = () => new DocumentBuilder();
			this.CreateDataContextService       = report => new ReportDesignerDataContextService(report);
			this.CreatePageBuildStrategy        = () => new WebBackgroundPageBuildEngineStrategy();
			this.CreatePrintMediator            = (printId, session, createPrintDocument) => new PrintMediator(printId, session, createPrintDocument);
		}


		Func<NestedParameterCollector> createNestedParameterCollector;		
		public Func<NestedParameterCollector> CreateNestedParameterCollector {
			get { return createNestedParameterCollector; }
			set {
				Guard.ArgumentNotNull(value, "CreateNestedParameterCollector");

				// The supplied delegate is called each time the stored wrapper runs, so every call
				// produces and wraps a new object.
				createNestedParameterCollector = () => WrapWithDependencyResolving(value()); 
			}
		}
		
		Func<IDocumentPrinter> createDocumentPrinter;
		public Func<IDocumentPrinter> CreateDocumentPrinter {
			get { return createDocumentPrinter; }
			set {
				Guard.ArgumentNotNull(value, "CreateDocumentPrinter");

				createDocumentPrinter = () => WrapWithDependencyResolving(value()); 
			}
		}

		Func<IDocumentBuilder> createDocumentBuilder;
		public Func<IDocumentBuilder> CreateDocumentBuilder {
			get { return createDocumentBuilder; }
			set {
				Guard.ArgumentNotNull(value, "CreateDocumentBuilder");

				createDocumentBuilder = () => WrapWithDependencyResolving(value()); 
			}
		}
		
		Func<XtraReport, IDataContextService> createDataContextService;
		public Func<XtraReport, IDataContextService> CreateDataContextService {
			get { return createDataContextService; }
			set {
				Guard.ArgumentNotNull(value, "CreateDataContextService");

				// The report argument is forwarded unchanged to the supplied factory before its
				// result is wrapped.
				createDataContextService = report => WrapWithDependencyResolving(value(report));
			}
		}		
		
		Func<WebBackgroundPageBuildEngineStrategy> createPageBuildStrategy;
		public Func<WebBackgroundPageBuildEngineStrategy> CreatePageBuildStrategy {
			get { return createPageBuildStrategy; }
			set {
				Guard.ArgumentNotNull(value, "CreatePageBuildStrategy");

				createPageBuildStrategy = () => WrapWithDependencyResolving(value());
			}
		}
		
		Func<PrintId, Session, bool, IPrintMediator> createPrintMediator;
		public Func<PrintId, Session, bool, IPrintMediator> CreatePrintMediator {
			get { return createPrintMediator; }
			set {
				Guard.ArgumentNotNull(value, "CreatePrintMediator");

				// All three arguments are forwarded to the supplied factory and only the returned
				// mediator is wrapped.
				createPrintMediator = (printId, session, createPrintDocument) => WrapWithDependencyResolving(value(printId, session, createPrintDocument));
			}
		}

		protected override PrintingSystemBase CreatePrintingSystemCore() {
			// Going through ConfigurePrintingSystem means printing systems created here get the
			// same service replacements as ones configured directly.
			PrintingSystemBase printingSystem = XtraReport.CreatePrintingSystem();
			ConfigurePrintingSystem(printingSystem);
			return printingSystem;
		}
		public override void ConfigurePrintingSystem(DevExpress.XtraPrinting.PrintingSystemBase printingSystem) {
			// The base configuration runs first, so the replacements below take the place of any
			// service of the same type that the base registered.
			base.ConfigurePrintingSystem(printingSystem);

			printingSystem.ReplaceService<UrlResolver>(new XRServiceUrlResolver());
			// The binding export helper comes from the integrity container instead of being
			// created with new.
			printingSystem.ReplaceService<IClientBindingExportHelper>(IntegrityContainer.Resolve<ReportClientBindingExportHelper>());
			printingSystem.ReplaceService<IClientXRShapeExportService>(new ClientXRShapeExportService());
			printingSystem.ReplaceService<IClientXRLineExportService>(new ClientXRLineExportService());
		}
	}
}
