/*
 * Sets the control's border dash style from the action and switches off the style priority, so the
 * control's own value takes precedence.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    public class ChangeBordersDashStyleActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeBordersDashStyleAction changeBordersDashStyleAction = (ChangeBordersDashStyleAction)editAction;
            control.StylePriority.UseBorderDashStyle = false;
            control.BorderDashStyle = changeBordersDashStyleAction.BorderDashStyle;
        }
    }
}
