/*
 * Widens every horizontal gap among the edited control and the named controls by one grid width.
 * The leftmost control stays put, and each later control shifts further to the right. Y positions
 * are left unchanged.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class IncreaseHorizontalSpacingCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			IncreaseHorizontalSpacingCommandAction dropSimpleControlAction = (IncreaseHorizontalSpacingCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				controls.Add(reportControl);
			}
			controls.Sort(CompareControlsByLocationX);
			// Each pass moves control i and every control after it. Control k therefore moves k
			// grid widths in total. For example, with grid width 8, the second control moves 8,
			// the third 16 and the fourth 24, so each gap grows by 8.
			for(int i = 1; i < controls.Count; ++i) {
				controls[i].LocationF = new System.Drawing.PointF(controls[i].LocationF.X + GridSizeInPixels.Width, controls[i].LocationF.Y); 
				for(int j = i + 1; j < controls.Count; ++j) {
					controls[j].LocationF = new System.Drawing.PointF(controls[j].LocationF.X + GridSizeInPixels.Width, controls[j].LocationF.Y);
				}
			}
		}
	}
}
