/*
 * Brings the target control forward, then each control named in the action's parameters, looking
 * each name up in the root report.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    class BringToFrontCommandActionInvoker : ExecuteCommandActionInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            BringToFrontCommandAction bringToFrontCommandAction = (BringToFrontCommandAction)editAction;
            // The target control goes first, so the named controls get BringToFront after it, in
            // parameter order.
            List<XRControl> controlsList = new List<XRControl>();
            controlsList.Add(control);
            // Parameters must be an object array whose elements are strings; any other element
            // type makes the foreach cast throw InvalidCastException.
            foreach (string controlName in (object[])(bringToFrontCommandAction.Parameters)) {
                XRControl controlToAdd = control.RootReport.FindControl(controlName, false);
                controlsList.Add(controlToAdd);
            }
            foreach (XRControl controlToBringForward in controlsList) {
                controlToBringForward.BringToFront();
            }
        }
    }
}
