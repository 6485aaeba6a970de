/*
 * Document builder for LightSwitch that turns off the pages request processor and leaves the rest
 * of DocumentBuilder as is.
 */
using DevExpress.XtraReports.Service.Common;

namespace DevExpress.XtraReports.LightSwitch.Server.Native {
    class LightSwitchDocumentBuilder : DocumentBuilder {
        public LightSwitchDocumentBuilder() {
            ShouldExecutePagesRequestProcessor = false;
        }
    }
}
