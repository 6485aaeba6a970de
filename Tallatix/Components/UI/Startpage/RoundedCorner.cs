/*
 * Panel that draws a rounded rectangle filled with a vertical gradient, an optional border and
 * centred text. Update builds the outline once and caches it in _path, and OnPaint reuses that
 * path on every paint. A resize rebuilds the path without forcing a repaint. The setters for text,
 * border width and radii rebuild the path and refresh at once. The colour setters only store the
 * new value, which is used at the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Tallatix.Components.UI.Startpage
{
    internal class RoundedCorner : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Starts empty, so a paint before the first Update or non-empty resize fills and outlines
        /// nothing.
        /// </summary>
        private GraphicsPath _path = new GraphicsPath();
        private int _borderWidth = 1;
        private Color _colorHeaderFrom, _colorHeaderTo;
        private Color _colorBorder = SystemColors.ControlDark;
        /// <summary>
        /// Corner sizes are stored as diameters, twice the radius; 12 * 2 means a radius of 12.
        /// </summary>
        private int _DiameterTop = 12 * 2;
        private int _DiameterBottom = 12 * 2;

        private System.ComponentModel.Container components = null;

        public RoundedCorner()
        {
            // Initialize the designer before setting the styles!
            // Otherwise, the background images will get lost
            InitializeComponent();

            // Unlike GradientPanel, this panel is not Opaque, so the background behind the rounded
            // corners is still painted.
            this.SetStyle(
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw, true);

            BackColor = Color.Transparent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_path != null)
                {
                    _path.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private static void InitializeComponent()
        {
        }

        #endregion

        #region Layout

        /// <summary>
        /// Example: Width 100, Height 20, _DiameterTop 24: boundsRadius is 20, so the top corners
        /// get diameter 20. A corner can never be larger than the shorter side.
        /// </summary>
        internal void Update(bool refresh)
        {
            int boundsRadius = Math.Min(Width, Height);
            boundsRadius = Math.Max(0, boundsRadius);

            int diameterTop = Math.Min(boundsRadius, _DiameterTop);
            int diameterBottom = Math.Min(boundsRadius, _DiameterBottom);

            // The outline is inset by half the border width on the top-left and shrunk by the full
            // width, so the centred pen stays inside the control. Example: BorderWidth 2 on 100x30
            // gives the rectangle (1, 1, 97, 27).
            Rectangle back = new Rectangle(
                ClientRectangle.X + BorderWidth / 2, ClientRectangle.Y + BorderWidth / 2,
                ClientRectangle.Width - BorderWidth - 1, ClientRectangle.Height - BorderWidth - 1);

            _path = Tallatix.WizardFramework.GraphicsTools.RoundGraphicsPathByRect(
                back,
                diameterTop, diameterTop,
                diameterBottom, diameterBottom);

            if (refresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// A zero-sized control is skipped, so the cached path is not rebuilt from a rectangle with
        /// a negative size. No refresh is needed here because ResizeRedraw already repaints after a
        /// resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (Width > 0 && Height > 0)
            {
                Update(false);
            }
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

                // The brush spans the whole control, while only the area inside _path is filled. A
                // zero height returns early because the gradient brush cannot be built from it.
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                if (rect.Height == 0)
                {
                    return;
                }

                using (Brush br = new LinearGradientBrush(rect, _colorHeaderFrom, _colorHeaderTo, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillPath(br, _path);
                }
                e.Graphics.ResetClip();

                if (_borderWidth > 0)
                {
                    Pen pen = new Pen(_colorBorder, _borderWidth);
                    pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;


                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.DrawPath(pen, _path);
                    pen.Dispose();
                }

                using (Brush fore = new SolidBrush(ForeColor))
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(Text, Font, fore, ClientRectangle, format);
                }

                // Called last, so handlers of the Paint event draw on top of the gradient, border
                // and text.
                base.OnPaint(e);
            }
            catch (Exception)
            {
                // nichts machen ...
            }
        }
        #endregion

        /// <summary>
        /// Empty override: the base handler is never called, so this control never raises
        /// SystemColorsChanged.
        /// </summary>
        protected override void OnSystemColorsChanged(System.EventArgs e)
        {
        }

        #region Properties - Dimensions

        [Category("Round Panel Extensions"), Description("The text to display in the header."), Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            // Calls Update(true) because the text is drawn in OnPaint, not by the base panel.
            set
            {
                base.Text = value;
                Update(true);
            }
        }

        [Category("Round Panel Extensions"), Description("The border width.")]
        public int BorderWidth
        {
            get { return _borderWidth; }
            // Calls Update because the width changes the inset of the cached path, not just the
            // pen.
            set
            {
                _borderWidth = value;
                Update(true);
            }
        }

        /// <summary>
        /// Has no getter. Each of the two setters below already calls Update(true), so the panel
        /// refreshes three times.
        /// </summary>
        public int BorderRadius
        {
            set
            {
                BorderRadiusTop = value;
                BorderRadiusBottom = value;

                Update(true);
            }
        }

        public Color BorderColor
        {
            get { return _colorBorder; }
            set
            {
                // Does not repaint; the new colour is used at the next paint.
                _colorBorder = value;
            }
        }

        [Category("Round Panel Extensions"), Description("The top border radius.")]
        public int BorderRadiusTop
        {
            // Halves the stored diameter. Example: setting 7 stores 14 and reads back 7.
            get { return _DiameterTop / 2; }
            set
            {
                // A negative radius is clamped to 0, which gives square corners.
                _DiameterTop = Math.Max(0, value * 2);
                Update(true);
            }
        }

        [Category("Round Panel Extensions"), Description("The bottom border radius.")]
        public int BorderRadiusBottom
        {
            get { return _DiameterBottom / 2; }
            set
            {
                _DiameterBottom = Math.Max(0, value * 2);
                Update(true);
            }
        }

        #endregion

        #region Properties - Colors

        [
        Category("Round Panel Extensions"),
        Description("The header color 'from'")
        ]
        public Color ColorHeaderFrom
        {
            get { return _colorHeaderFrom; }
            set
            {
                // Does not repaint. Both header colours start as the default Color value until
                // they are set.
                _colorHeaderFrom = value;
            }
        }

        [
        Category("Round Panel Extensions"),
        Description("The header color 'from'")
        ]
        public Color ColorHeaderTo
        {
            get { return _colorHeaderTo; }
            set
            {
                _colorHeaderTo = value;
            }
        }

        #endregion

    }
}
