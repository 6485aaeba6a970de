/*
 * Runs the delegate at once on the calling thread, ignoring the apartment state and creating no
 * thread.
 */
namespace DevExpress.XtraReports.LightSwitch.Server.Native.Services {
    using DevExpress.Xpf.Printing.Service.Native.Services;
    using System.Threading;

    public class ThreadWebFactoryService : ThreadFactoryService {
        public override void Start(ThreadStart threadStart, ApartmentState apartmentState) {
            threadStart();
        }
    }
}
