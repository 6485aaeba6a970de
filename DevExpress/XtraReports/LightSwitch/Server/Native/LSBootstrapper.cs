/*
 * Sets up the reporting service's dependency container for LightSwitch. The base XRBootstrapper
 * registrations run first. This class then registers LightSwitch or stub endpoint, thread, report
 * factory and clean-up services, and points the factory service's creation delegates at the
 * LightSwitch document builder, parameter collector and data context service.
 * CreateInitializedContainer wraps this in an IntegrityContainerCreator with priority 20, using
 * one shared instance.
 */
using DevExpress.Data.Browsing.Design;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.XtraReports.LightSwitch.Server.Native.Services;
using DevExpress.XtraReports.LightSwitch.Server.Native.Services.Factory;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Service.Common;
using DevExpress.XtraReports.Service.Native;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.LightSwitch.Server.Native {
    public class LSBootstrapper : XRBootstrapper  {
        static readonly LSBootstrapper Instance = new LSBootstrapper();

        public static IntegrityContainerCreator CreateInitializedContainer() {
            return new IntegrityContainerCreator(priority: 20, action: () => CreateInitializedContainer(Instance));
        }

        protected override void InitializeContainerCore(IIntegrityContainer container) {
            // The base call has to come first: the RegisterType calls below replace its
            // registrations, and the Resolve below relies on an IXRFactoryService being registered
            // by then.
            base.InitializeContainerCore(container);

            IntegrityContainerExtensions.RegisterType<IOperationEndpointService, LightSwitchOperationEndpointService>(container);
            IntegrityContainerExtensions.RegisterType<IThreadFactoryService, ThreadWebFactoryService>(container);
            IntegrityContainerExtensions.RegisterType<IReportFactory, LSReportFactory>(container);
            IntegrityContainerExtensions.RegisterType<ICleanService, StubCleanService>(container);

            // The delegates are assigned on the resolved factory object, so any later creation
            // through that object returns the LightSwitch types.
            var factory = container.Resolve<IXRFactoryService>();
            factory.CreateDocumentBuilder = () => new LightSwitchDocumentBuilder();
            factory.CreateNestedParameterCollector = () => new LightSwitchParameterCollector();
            factory.CreateDataContextService = report => new LSDataContextService(report); 
        }
    }
}
