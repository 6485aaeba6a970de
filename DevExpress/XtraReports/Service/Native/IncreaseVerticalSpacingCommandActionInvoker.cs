/*
 * Widens every vertical gap among the edited control and the named controls by one grid height.
 * The topmost control stays put, and each lower control shifts further down. X positions are left
 * unchanged.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class IncreaseVerticalSpacingCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			IncreaseVerticalSpacingCommandAction dropSimpleControlAction = (IncreaseVerticalSpacingCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				controls.Add(reportControl);
			}
			controls.Sort(CompareControlsByLocationY);
			// Control k ends up moved k grid heights down. For example, with grid height 8, the
			// second control moves 8 and the third 16, so each gap grows by 8.
			for(int i = 1; i < controls.Count; ++i) {
				controls[i].LocationF = new System.Drawing.PointF(controls[i].LocationF.X, controls[i].LocationF.Y + GridSizeInPixels.Height);
				for(int j = i + 1; j < controls.Count; ++j) {
					controls[j].LocationF = new System.Drawing.PointF(controls[j].LocationF.X, controls[j].LocationF.Y + GridSizeInPixels.Height);
				}
			}
		}
	}
}
