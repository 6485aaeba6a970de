/*
 * Calls a method on the target control by name through reflection, passing the action's arguments.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using System.Reflection;

namespace DevExpress.XtraReports.Service.Native {
    class CallMethodActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            CallMethodAction callMethodAction = (CallMethodAction)editAction;
            // GetMethod(string) searches public methods of the runtime type and returns null when
            // none matches, so Invoke then throws.
            MethodInfo methodInfo = control.GetType().GetMethod(callMethodAction.MethodName);
            methodInfo.Invoke(control, callMethodAction.Arguments);
        }
    }
}
