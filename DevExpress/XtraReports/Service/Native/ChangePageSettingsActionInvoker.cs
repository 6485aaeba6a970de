/*
 * Applies page settings to a report. The settings arrive as serialized PageData, which the
 * injected serialization service turns back into paper kind, orientation and margins.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Service.Native {
    class ChangePageSettingsActionInvoker : EditActionBaseInvoker {
        readonly ISerializationService serializationService;
        /// <summary>
        /// The serialization service is required; a null argument is rejected by the guard.
        /// </summary>
        public ChangePageSettingsActionInvoker(ISerializationService serializationService) {
            DevExpress.Utils.Guard.ArgumentNotNull(serializationService, "serializationService");
            this.serializationService = serializationService;
        }

        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangePageSettingsAction changePageSettingsAction = (ChangePageSettingsAction)editAction;
            // The target must be the report itself, or this cast throws.
            XtraReport report = (XtraReport)control;
            PageData pageSettings = serializationService.Deserialize<PageData>(changePageSettingsAction.SerializedPageData);
            // Paper kind, landscape and margins are copied in that order from the deserialized
            // data.
            report.PaperKind = pageSettings.PaperKind;
            report.Landscape = pageSettings.Landscape;
            report.Margins = pageSettings.Margins;
        }
    }
}
