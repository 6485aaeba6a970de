/*
 * Deletes a control by passing it to ControlDisposer, skipping null and controls that are already
 * disposed.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    class DeleteControlActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            if(control != null && !control.IsDisposed)
                DevExpress.XtraReports.Design.ControlDisposer.ProcessControl(control);
        }
    }
}
