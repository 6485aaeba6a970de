/*
 * Operation endpoint service whose AttachVersionHeaderToResponse does nothing, so no version
 * header is added to responses.
 */
using DevExpress.Xpf.Printing.Service.Native.Services;

namespace DevExpress.XtraReports.LightSwitch.Server.Native {
    class LightSwitchOperationEndpointService : OperationEndpointService {
        public override void AttachVersionHeaderToResponse() {}
    }   
}
