/*
 * Sends the edited control and then each control named in the action's parameters to the back of
 * the z-order.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class SendToBackCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			SendToBackCommandAction dropSimpleControlAction = (SendToBackCommandAction)editAction;
			List<XRControl> controls = new List<XRControl>();
			controls.Add(control);
			foreach(string item in dropSimpleControlAction.Parameters) {
				XRControl reportControl = ((XRControl)control.RootReport).FindControl(item, false);
				controls.Add(reportControl);
			}
			// SendToBack is called in list order: the edited control first, then the named
			// controls in parameter order.
			foreach (XRControl reportControl in controls) {
				reportControl.SendToBack();
			}
		}
	}
}
