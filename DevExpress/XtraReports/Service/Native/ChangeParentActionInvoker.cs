/*
 * Moves a control under a new parent found by name in its root report, and sets its location from
 * the action's coordinates.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native {
    class ChangeParentActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeParentAction changeParentAction = (ChangeParentAction)editAction;
            ReportUnit reportUnit = control.RootReport.ReportUnit;
            XRControl newParent = control.RootReport.FindControl(changeParentAction.ParentName, false);
            // The control is detached from its old parent's collection before it gets a new
            // location and parent.
            control.Parent.Controls.Remove(control);
            // The incoming coordinates go through ConvertTo with the report's unit before they are
            // assigned.
            control.LocationF = ConvertTo(new PointF(changeParentAction.Left, changeParentAction.Top), reportUnit);
            control.Parent = newParent;
        }
    }
}
