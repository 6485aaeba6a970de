/*
 * Applies the binding carried by an assign-binding edit action to the target control, passing the
 * control's root report to the shared ApplyBinding helper.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    class AssignXRBindingActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            AssignXRBindingAction assignXRBindingAction = (AssignXRBindingAction)editAction;
            ApplyBinding(control, assignXRBindingAction.Binding, control.RootReport);
        }
    }
}
