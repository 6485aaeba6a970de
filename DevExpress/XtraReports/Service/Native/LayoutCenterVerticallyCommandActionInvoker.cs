/*
 * Centers the edited control and the named controls in the same band vertically within the parent,
 * as one group. All of them shift by the same offset, so their spacing is kept. Named controls
 * from other bands are ignored.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class LayoutCenterVerticallyCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, ServiceModel.DataContracts.EditActionBase editAction) {
			ServiceModel.DataContracts.LayoutCenterVerticallyCommandAction dropSimpleControlAction = (ServiceModel.DataContracts.LayoutCenterVerticallyCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				if(reportControl.Band == control.Band) {
					controls.Add(reportControl);
				}
			}
			controls.Sort(CompareControlsByLocationY);
			float regionCenter = control.Parent.BoundsF.Height / 2;
			// The span runs from the first control's top to the last control's bottom. For
			// example, a parent 100 high with a span from 10 to 50 has a midpoint of 30, so the
			// offset is 20 and every control moves 20 down.
			float offset = regionCenter - (controls[0].LocationF.Y + controls[controls.Count - 1].BottomF) / 2;
			foreach(XRControl item in controls) {
				item.LocationF = new System.Drawing.PointF(item.LocationF.X, item.LocationF.Y + offset);
			}
		}
	}
}
