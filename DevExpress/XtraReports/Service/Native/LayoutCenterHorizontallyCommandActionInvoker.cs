/*
 * Centers the edited control and the named controls in the same band horizontally within the
 * parent, as one group. All of them shift by the same offset, so their spacing is kept. Named
 * controls from other bands are ignored.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class LayoutCenterHorizontallyCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, ServiceModel.DataContracts.EditActionBase editAction) {
			ServiceModel.DataContracts.LayoutCenterHorizontallyCommandAction dropSimpleControlAction = (ServiceModel.DataContracts.LayoutCenterHorizontallyCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				// Only controls in the edited control's band are moved. Others are dropped
				// silently.
				if(reportControl.Band == control.Band) {
					controls.Add(reportControl);
				}
			}
			controls.Sort(CompareControlsByLocationX);
			float regionCenter = control.Parent.BoundsF.Width / 2;
			// The group's span runs from the first control's left edge to the last control's right
			// edge. For example, a parent 200 wide with a span from 10 to 70 has a midpoint of 40,
			// so the offset is 60 and every control shifts 60 to the right.
			float offset = regionCenter - (controls[0].LocationF.X + controls[controls.Count - 1].RightF) / 2;
			foreach(XRControl item in controls) {
				item.LocationF = new System.Drawing.PointF(item.LocationF.X + offset, item.LocationF.Y);
			}
		}
	}
}
