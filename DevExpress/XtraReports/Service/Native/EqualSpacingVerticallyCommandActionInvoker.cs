/*
 * Spaces the edited control and the controls named in the action's parameters so that every
 * vertical gap is the average of the existing gaps. The topmost control stays put. Because the
 * total of the gaps is kept, the bottom control ends where it began. X positions are left
 * unchanged.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class EqualSpacingVerticallyCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			EqualSpacingVerticallyCommandAction dropSimpleControlAction = (EqualSpacingVerticallyCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				controls.Add(reportControl);
			}
			// The gap arithmetic below assumes the list is ordered by Y from top to bottom.
			controls.Sort(CompareControlsByLocationY);
			float spacingY = 0;
			for(int i = 1; i < controls.Count; ++i) {
				spacingY += (controls[i].LocationF.Y - (controls[i - 1].LocationF.Y + controls[i - 1].SizeF.Height));
			}
			// Example: controls at Y=0, 30 and 40, each 10 high, have gaps 20 and 0, so the
			// average is 10. The second control moves to 20 and the third to 40. With one control
			// the next loop never runs.
			spacingY /= (controls.Count - 1);
			for(int i = 1; i < controls.Count; ++i) {
				// This uses the previous control's already-updated position, so the controls stack
				// one after another.
				float locationY = controls[i - 1].LocationF.Y + controls[i - 1].SizeF.Height + spacingY;
				controls[i].LocationF = new System.Drawing.PointF(controls[i].LocationF.X, locationY);
			}
		}
	}
}
