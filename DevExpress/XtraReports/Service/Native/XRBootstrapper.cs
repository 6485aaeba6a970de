/*
 * Adds report service implementations to an integrity container on top of the base bootstrapper's
 * registrations. One static instance does the work, and CreateInitializedContainer defers its
 * setup to an IntegrityContainerCreator that is given 10.
 */
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.XtraReports.Service.Native.Services;

namespace DevExpress.XtraReports.Service.Native {
	public class XRBootstrapper : Bootstrapper {
		readonly static XRBootstrapper Instance = new XRBootstrapper();
		public static IntegrityContainerCreator CreateInitializedContainer() {
			return new IntegrityContainerCreator(10, () => Bootstrapper.CreateInitializedContainer((Bootstrapper)Instance));
		}
		public static void InitializeContainer(IIntegrityContainer container) {
			Instance.InitializeContainerCore(container);
		}
		protected override void InitializeContainerCore(IIntegrityContainer container) {
			// Base registrations are made first, and the report-specific ones below follow in the
			// same container.
			base.InitializeContainerCore(container);
			container.RegisterType<IReportFactory, ReportFactory>();
			container.RegisterType<IDocumentBuildService, DocumentBuildService>();
			container.RegisterType<IDocumentPrintService, DocumentPrintService>();
			container.RegisterType<Native.Services.IReportProviderService, InMemoryReportProviderService>();
			container.RegisterType<Native.Services.IReportEditService, ReportEditService>();
			container.RegisterType<IDataSourceFieldListService, DataSourceFieldListService>();
			container.RegisterType<ICleanService, XRCleanService>();
			container.RegisterType<IDALUtilityService, XRDALUtilityService>();
			container.RegisterType<IFactoryService, XRFactoryService>();
			// Resolves the XRFactoryService just registered for IFactoryService and registers that
			// same object as IXRFactoryService, so both interfaces share one factory.
			XRFactoryService factoryService = (XRFactoryService)container.Resolve<IFactoryService>();
			container.RegisterInstance<IXRFactoryService>(factoryService);
		}
	}
}
