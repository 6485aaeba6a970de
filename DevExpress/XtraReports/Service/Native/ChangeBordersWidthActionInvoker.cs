/*
 * Sets the control's border width from the action and switches off the style priority, so this
 * value takes precedence over a style.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    public class ChangeBordersWidthActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeBordersWidthAction changeBordersWidthAction = (ChangeBordersWidthAction)editAction;
            control.StylePriority.UseBorderWidth = false;
            control.BorderWidth = changeBordersWidthAction.BorderWidth;
        }
    }
}
