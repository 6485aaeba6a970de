/*
 * Replaces the control's font with a new one. Each field the action leaves null or empty falls
 * back to the control's effective font, and a given size is converted from 96-dpi units into the
 * font's own unit.
 */
using System;
using System.Text;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native {
    class ChangeFontActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeFontAction changeFontAction = (ChangeFontAction)editAction;
            Font controlFont = control.GetEffectiveFont();
            string fontFamilyName = String.IsNullOrEmpty(changeFontAction.FontFamilyName) ?
                controlFont.FontFamily.Name :
                changeFontAction.FontFamilyName;
            // Example: a size of 16 at 96 dpi becomes 50 in Document units (1/300 inch), which is
            // 12 for a font measured in points.
            float fontSizeF = 0;
            if(changeFontAction.FontSize != null) {
                // Despite its name, this value is in Document units, not inches.
                float sizeInInches = GraphicsUnitConverter.Convert((float)changeFontAction.FontSize, 96f, GraphicsDpi.Document);
                fontSizeF = GraphicsUnitConverter.Convert(sizeInInches, GraphicsUnit.Document, controlFont.Unit);
            } else {
                fontSizeF = controlFont.Size;
            }
            FontStyle fontStyle = changeFontAction.FontStyle == null ? controlFont.Style : (FontStyle)changeFontAction.FontStyle;
            control.Font = new Font(fontFamilyName, fontSizeF, fontStyle);
            // Switching off the style priority makes the new font override any style font.
            control.StylePriority.UseFont = false;
        }
    }
}
