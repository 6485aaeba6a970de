/*
 * Shifts a report's left and right margins by the deltas in the action, which are given in 96-dpi
 * units.
 */
using System;
using System.Text;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native {
    class ChangeReportMarginsActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeReportMarginsAction changeReportMarginsAction = (ChangeReportMarginsAction)editAction;
            // Only a report has margins, so any other control throws InvalidOperationException.
            XtraReport report = control as XtraReport;
            if(report == null)
                throw new InvalidOperationException();
            int left = report.Margins.Left;
            int right = report.Margins.Right;
            // Example: LeftChange 96 becomes 100 hundredths of an inch, turning margin 50 into
            // 150; LeftChange -192 gives -200, and the result is clamped to 0.
            report.Margins.Left = Math.Max(0, left + GraphicsUnitConverter.Convert(changeReportMarginsAction.LeftChange, 96f, GraphicsDpi.HundredthsOfAnInch));
            report.Margins.Right = Math.Max(0, right + GraphicsUnitConverter.Convert(changeReportMarginsAction.RightChange, 96f, GraphicsDpi.HundredthsOfAnInch));
        }
    }
}
