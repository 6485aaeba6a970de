/*
 * Tightens the vertical spacing of the target control and the named controls by one grid height
 * per gap. The controls are sorted by Y, and the top one stays fixed.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
    class DecreaseVerticalSpacingCommandActionInvoker : ExecuteCommandActionInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            DecreaseVerticalSpacingCommandAction decreaseVerticalSpacingCommandAction = (DecreaseVerticalSpacingCommandAction)editAction;
            List<XRControl> controlsList = new List<XRControl>();
            controlsList.Add(control);
            foreach(string controlName in (object[])(decreaseVerticalSpacingCommandAction.Parameters)) {
                XRControl controlToAdd = control.RootReport.FindControl(controlName, false);
                controlsList.Add(controlToAdd);
            }
            controlsList.Sort(CompareControlsByLocationY);
            // A gap shrinks only if control i would still sit at or below its predecessor's Y
            // after moving up one grid height.
            for(int i = 1; i < controlsList.Count; i++) {
                // Example: with Y = 0, 4, 40 and a height of 8, the first gap is too small and is
                // skipped, while the second moves 40 to 32.
                if(controlsList[i].LocationF.Y - GridSizeInPixels.Height >= controlsList[i - 1].LocationF.Y) {
                    controlsList[i].LocationF = new System.Drawing.PointF(controlsList[i].LocationF.X, controlsList[i].LocationF.Y - GridSizeInPixels.Height);
                    // When a gap shrinks, all the controls below move up with it, so the gaps
                    // further down are kept.
                    for(int j = i + 1; j < controlsList.Count; j++) {
                        controlsList[j].LocationF = new System.Drawing.PointF(controlsList[j].LocationF.X, controlsList[j].LocationF.Y - GridSizeInPixels.Height);
                    }
                }
            }
        }
    }
}
