/*
 * Exposes report requests as a domain service: each inserted message envelope is passed to the
 * report service invoker, queries return an empty set and deletes do nothing.
 */
namespace DevExpress.XtraReports.LightSwitch.Server {
    using System.ComponentModel;
    using System.Linq;
    using System.ServiceModel.DomainServices.Server;
    using DevExpress.XtraReports.LightSwitch.Server;
    using DevExpress.XtraReports.LightSwitch.Server.Entities;
    using DevExpress.XtraReports.LightSwitch.Server.Native;

    public class XtraReportsService : DomainService {
        /// <summary>
        /// Runs once per type, before first use, so the data-fill handler is attached and the
        /// invoker initialized before any envelope is handled.
        /// </summary>
        static XtraReportsService() {
            LightSwitchDataSource.FillDataSource += new System.EventHandler<FillDataSourceEventArgs>(DataSupplier.FillDataSource);
            StaticInitialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void StaticInitialize() {
            ReportServiceInvoker.StaticInitialize();
        }

        [Query(IsDefault = true)]
        public IQueryable<MessageEnvelope> GetMessageEnvelopes() {
            return new MessageEnvelope[] { }.AsQueryable<MessageEnvelope>();
        }

        public void InsertMessageEnvelope(MessageEnvelope envelope) {
            ReportServiceInvoker.Invoke(envelope);
        }

        public void DeleteMessageEnvelope(MessageEnvelope envelope) {
            return;
        }
    }
}
