/*
 * A link label that draws its own text so long paths are shortened in the middle with an ellipsis,
 * and that shows the full text as a tooltip only when it does not fit. Painting fills the
 * background, then draws the text with a font style from LinkBehavior and a colour from the
 * visited and enabled state. Its format flags come from TextAlign and AutoEllipsis. The tooltip is
 * created in InitializeComponent and switched on or off each time the text changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.OfficeExport
{
    public class PathLinkLabel : LinkLabel
    {
        private IContainer components;

        private ToolTip toolTip;

        public PathLinkLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the base LinkLabel painting entirely; nothing is drawn when the event args are
        /// null.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            using (var brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }

            // A new Font is built on each paint because the style can depend on the mouse
            // position; it is disposed once the text is drawn.
            using (var font = new Font(Font.FontFamily, Font.Size, CalculateFontStyle()))
            {
                TextRenderer.DrawText(e.Graphics, Text, font, ClientRectangle, CalculateForeColor(), CalculateTextFormatFlags());
            }
        }

        private void PathLinkLabel_TextChanged(object sender, EventArgs e)
        {
            // Evaluated only when the text changes, so resizing the control does not update
            // whether the tooltip is active; the measurement uses the control's font, not the
            // possibly underlined one used for painting.
            if (TextRenderer.MeasureText(Text, Font).Width > Width)
            {
                toolTip.Active = true;
                toolTip.SetToolTip(this, Text);
            }
            else
            {
                toolTip.Active = false;
            }
        }

        private FontStyle CalculateFontStyle()
        {
            var fontStyle = Font.Style;
            switch (LinkBehavior)
            {
                case LinkBehavior.SystemDefault:
                case LinkBehavior.AlwaysUnderline:
                    // Underline replaces the font's own style instead of being added to it, so a
                    // bold or italic font is drawn plain and underlined.
                    fontStyle = FontStyle.Underline;
                    break;
                case LinkBehavior.NeverUnderline:
                    // The "fontStyle" will be the control's font style
                    break;
                case LinkBehavior.HoverUnderline:
                    // Hover underline is decided at paint time by testing the current mouse
                    // position against Bounds.
                    if (Bounds.Contains(PointToClient(MousePosition)))
                    {
                        fontStyle = FontStyle.Underline;
                    }

                    break;
            }

            return fontStyle;
        }

        private TextFormatFlags CalculateTextFormatFlags()
        {
            // With AutoEllipsis, which InitializeComponent turns on, PathEllipsis keeps the end of
            // the path, such as the file name, and drops characters from the middle.
            var flags = AutoEllipsis ? TextFormatFlags.PathEllipsis : 0;
            // Each ContentAlignment adds its horizontal and vertical flags; TopLeft adds nothing
            // because left and top are what an empty flag set means.
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                    flags |= TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopCenter:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight:
                    flags |= TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleLeft:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    flags |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
            }

            flags |= TextAlign == ContentAlignment.BottomCenter ? TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter : 0;
            return flags;
        }

        private Color CalculateForeColor()
        {
            var color = LinkVisited ? VisitedLinkColor : LinkColor;
            // A disabled label uses DisabledLinkColor whatever its visited state.
            color = Enabled ? color : DisabledLinkColor;
            return color;
        }

        #region Component code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns on AutoEllipsis, registers a placeholder tooltip and hooks TextChanged; the real
        /// tooltip text is set only after the text changes and is too wide.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTip = new ToolTip(components);
            SuspendLayout();
            // 
            // mPathLinkLabel
            // 
            AutoEllipsis = true;
            toolTip.SetToolTip(this, "Tooltip");
            TextChanged += new EventHandler(PathLinkLabel_TextChanged);
            ResumeLayout(false);
        }

        #endregion
    }
}
