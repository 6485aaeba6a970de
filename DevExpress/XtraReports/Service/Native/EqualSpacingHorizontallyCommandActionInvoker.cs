/*
 * Spaces the edited control and the controls named in the action's parameters so that every
 * horizontal gap is the average of the existing gaps. The first control in X order stays put.
 * Because the total of the gaps is kept, the last control ends where it began. Y positions are
 * left unchanged.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class EqualSpacingHorizontallyCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			EqualSpacingHorizontallyCommandAction dropSimpleControlAction = (EqualSpacingHorizontallyCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				controls.Add(reportControl);
			}
			// The gap arithmetic below assumes the list is ordered by X from left to right.
			controls.Sort(CompareControlsByLocationX);
			float spacingX = 0;
			for(int i = 1; i < controls.Count; ++i) {
				// The gap is the distance from the previous control's right edge to this control's
				// left edge. It is negative when the two overlap.
				spacingX += (controls[i].LocationF.X - (controls[i - 1].LocationF.X + controls[i - 1].SizeF.Width));
			}
			// Example: controls at X=0, 20 and 50, each 10 wide, have gaps 10 and 20, so the
			// average is 15. The second control moves to 25 and the third to 50. With one control
			// the loop below never runs.
			spacingX /= (controls.Count - 1);
			for(int i = 1; i < controls.Count; ++i) {
				float locationX = controls[i - 1].LocationF.X + controls[i - 1].SizeF.Width + spacingX;
				controls[i].LocationF = new System.Drawing.PointF(locationX, controls[i].LocationF.Y);
			}
		}
	}
}
