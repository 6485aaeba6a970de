/*
 * Tightens the horizontal spacing of the target control and the controls named in the action by
 * one grid width per gap. The controls are sorted by X, and the leftmost one stays where it is.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    class DecreaseHorizontalSpacingCommandActionInvoker : ExecuteCommandActionInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            DecreaseHorizontalSpacingCommandAction decreaseHorizontalSpacingCommandAction = (DecreaseHorizontalSpacingCommandAction)editAction;
            List<XRControl> controlsList = new List<XRControl>();
            controlsList.Add(control);
            foreach(string controlName in (object[])(decreaseHorizontalSpacingCommandAction.Parameters)) {
                XRControl controlToAdd = control.RootReport.FindControl(controlName, false);
                controlsList.Add(controlToAdd);
            }
            // Sorting by X makes "gap i" the space between consecutive neighbours.
            controlsList.Sort(CompareControlsByLocationX);
            // Each outer step moves control i and every control after it left by one grid width,
            // so control k ends up shifted k times. Example: with X = 0, 50, 100 and a width of 8,
            // the result is 0, 42, 84.
            for(int i = 1; i < controlsList.Count; i++) {
                controlsList[i].LocationF = new System.Drawing.PointF(controlsList[i].LocationF.X - GridSizeInPixels.Width, controlsList[i].LocationF.Y);
                for(int j = i + 1; j < controlsList.Count; j++) {
                    // Shifting the controls that follow keeps the gaps already reduced from
                    // changing again.
                    controlsList[j].LocationF = new System.Drawing.PointF(controlsList[j].LocationF.X - GridSizeInPixels.Width, controlsList[j].LocationF.Y);
                }

            }
        }
    }
}
