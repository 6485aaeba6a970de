/*
 * Moves one control by the action's X and Y offsets, converted into the report's unit before they
 * are added to its location.
 */
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class MoveControlActionInvoker : EditActionBaseInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			MoveControlAction dropSimpleControlAction = (MoveControlAction)editAction;
			ReportUnit reportUnit = control.RootReport.ReportUnit;
			control.LocationF += ConvertTo(new System.Drawing.SizeF(dropSimpleControlAction.OffsetX, dropSimpleControlAction.OffsetY), reportUnit);
		}
	}
}
