/*
 * Changes which borders a control draws from a border edit action. The sides None and All replace
 * the borders outright, while a single side is toggled on or off.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native {
    public class ChangeBordersActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeBordersAction changeBordersAction = (ChangeBordersAction)editAction;
            BorderSide borderSide = changeBordersAction.BorderSide;
            // Turning off the style priority makes the control's own Borders value win over any
            // style.
            control.StylePriority.UseBorders = false;
            switch (borderSide) {
                case BorderSide.None: case BorderSide.All:
                    control.Borders = borderSide;
                    break;
                case BorderSide.Left: case BorderSide.Top: case BorderSide.Right: case BorderSide.Bottom:
                    // Toggle example: with Left|Top set, the action Top gives Left, and the action
                    // Right gives Left|Top|Right.
                    control.Borders = ContainsSide(control.Borders, borderSide) ? SubtractSide(control.Borders, borderSide) : AddSide(control.Borders, borderSide);
                    break;
                // Combined values such as Left|Top leave the borders unchanged.
                default:
                    break;
            }
        }

        static bool ContainsSide(BorderSide borders, BorderSide side) {
            return (borders & side) == side;
        }
        static BorderSide AddSide(BorderSide borders, BorderSide side) {
            return borders | side;
        }
        /// <summary>
        /// Subtraction works as clearing a flag only because the caller has already checked that
        /// the side's bit is set.
        /// </summary>
        static BorderSide SubtractSide(BorderSide borders, BorderSide side) {
            return (BorderSide)(borders - side);
        }
    }
}
