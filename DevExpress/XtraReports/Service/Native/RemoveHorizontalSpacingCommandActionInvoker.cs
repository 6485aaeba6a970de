/*
 * Removes the horizontal gaps among the edited control and the named controls. The leftmost
 * control stays put, and each later control is placed at the previous one's right edge. Y
 * positions are left unchanged.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class RemoveHorizontalSpacingCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			RemoveHorizontalSpacingCommandAction dropSimpleControlAction = (RemoveHorizontalSpacingCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				controls.Add(reportControl);
			}
			controls.Sort(CompareControlsByLocationX);
			for(int i = 1; i < controls.Count; ++i) {
				// This reads the previous control after it has already moved. For example, X=0
				// with width 10, X=30 with width 20, and X=70 become 0, 10 and 30.
				controls[i].LocationF = new System.Drawing.PointF(controls[i - 1].LocationF.X + controls[i - 1].SizeF.Width, controls[i].LocationF.Y); 
			}
		}
	}
}
