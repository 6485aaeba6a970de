/*
 * Changes only the horizontal part of a control's text alignment. It keeps the current vertical
 * row (top, middle or bottom) and takes left, center, right or justify from the requested value.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native {
    class ChangeTextAlignmentActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeTextAlignmentAction changeTextAlignmentAction = (ChangeTextAlignmentAction)editAction;
            // The new alignment is merged with the current one rather than assigned directly, so a
            // toolbar that sends any variant of "center" leaves the vertical position alone.
            control.TextAlignment = ChangeHorizontalAlignment(control.TextAlignment, changeTextAlignmentAction.TextAlignment);
            // Clearing the style priority makes this alignment override any style.
            control.StylePriority.UseTextAlignment = false;
        }

        /// <summary>
        /// Example: current BottomRight and requested MiddleCenter give BottomCenter; current
        /// TopLeft and requested BottomJustify give TopJustify.
        /// </summary>
        TextAlignment ChangeHorizontalAlignment(TextAlignment currentTextAlignment, TextAlignment newTextAlignment) {
            // The outer switch picks the vertical row from the current value, and each inner
            // switch picks the column from the requested value, ignoring its row.
            switch(currentTextAlignment) {
                case TextAlignment.TopLeft:
                case TextAlignment.TopCenter:
                case TextAlignment.TopRight:
                case TextAlignment.TopJustify:
                    // In the top row, each of the twelve requested values maps to the top-row cell
                    // of the same column.
                    switch(newTextAlignment) {
                        case TextAlignment.TopLeft:
                        case TextAlignment.MiddleLeft:
                        case TextAlignment.BottomLeft:
                            return TextAlignment.TopLeft;
                        case TextAlignment.TopRight:
                        case TextAlignment.MiddleRight:
                        case TextAlignment.BottomRight:
                            return TextAlignment.TopRight;
                        case TextAlignment.TopCenter:
                        case TextAlignment.MiddleCenter:
                        case TextAlignment.BottomCenter:
                            return TextAlignment.TopCenter;
                        case TextAlignment.TopJustify:
                        case TextAlignment.MiddleJustify:
                        case TextAlignment.BottomJustify:
                            return TextAlignment.TopJustify;
                    }
                    // A requested value outside the twelve named cases drops to the final throw.
                    break;
                case TextAlignment.MiddleLeft:
                case TextAlignment.MiddleCenter:
                case TextAlignment.MiddleRight:
                case TextAlignment.MiddleJustify:
                    // Middle row: the vertical part stays Middle and only the column changes.
                    switch(newTextAlignment) {
                        case TextAlignment.TopLeft:
                        case TextAlignment.MiddleLeft:
                        case TextAlignment.BottomLeft:
                            return TextAlignment.MiddleLeft;
                        case TextAlignment.TopRight:
                        case TextAlignment.MiddleRight:
                        case TextAlignment.BottomRight:
                            return TextAlignment.MiddleRight;
                        case TextAlignment.TopCenter:
                        case TextAlignment.MiddleCenter:
                        case TextAlignment.BottomCenter:
                            return TextAlignment.MiddleCenter;
                        case TextAlignment.TopJustify:
                        case TextAlignment.MiddleJustify:
                        case TextAlignment.BottomJustify:
                            return TextAlignment.MiddleJustify;
                    }
                    break;
                case TextAlignment.BottomLeft:
                case TextAlignment.BottomCenter:
                case TextAlignment.BottomRight:
                case TextAlignment.BottomJustify:
                    // Bottom row: the vertical part stays Bottom and only the column changes.
                    switch(newTextAlignment) {
                        case TextAlignment.TopLeft:
                        case TextAlignment.MiddleLeft:
                        case TextAlignment.BottomLeft:
                            return TextAlignment.BottomLeft;
                        case TextAlignment.TopRight:
                        case TextAlignment.MiddleRight:
                        case TextAlignment.BottomRight:
                            return TextAlignment.BottomRight;
                        case TextAlignment.TopCenter:
                        case TextAlignment.MiddleCenter:
                        case TextAlignment.BottomCenter:
                            return TextAlignment.BottomCenter;
                        case TextAlignment.TopJustify:
                        case TextAlignment.MiddleJustify:
                        case TextAlignment.BottomJustify:
                            return TextAlignment.BottomJustify;
                    }
                    break;
                // A current alignment that is not one of the twelve grid values, such as None, is
                // rejected here.
                default:
                    throw new ArgumentException("currentTextAlignment");
            }
            // Reached only when the requested alignment matched no inner case.
            throw new ArgumentException("newTextAlignment");
        }
    }
}
