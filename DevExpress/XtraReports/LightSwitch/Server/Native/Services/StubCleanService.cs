/*
 * Meets the clean-service contract with a start method that does nothing.
 */
namespace DevExpress.XtraReports.LightSwitch.Server.Native.Services {
    using DevExpress.Xpf.Printing.Service.Native.Services;

    public class StubCleanService : ICleanService {
        public void SafeStart() { }
    }
}
