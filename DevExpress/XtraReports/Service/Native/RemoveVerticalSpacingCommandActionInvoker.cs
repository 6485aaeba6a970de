/*
 * Removes the vertical gaps among the edited control and the named controls. The topmost control
 * stays put, and each lower control is placed at the previous one's bottom edge. X positions are
 * left unchanged.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class RemoveVerticalSpacingCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			RemoveVerticalSpacingCommandAction dropSimpleControlAction = (RemoveVerticalSpacingCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				controls.Add(reportControl);
			}
			controls.Sort(CompareControlsByLocationY);
			for(int i = 1; i < controls.Count; ++i) {
				// This chains on the previous control's updated position. For example, Y=0 with
				// height 10, Y=25 with height 5, and Y=50 become 0, 10 and 15.
				controls[i].LocationF = new System.Drawing.PointF(controls[i].LocationF.X, controls[i - 1].LocationF.Y + controls[i - 1].SizeF.Height); 
			}
		}
	}
}
