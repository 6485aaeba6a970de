/*
 * A Windows Forms control that paints a progress bar: a background fill, a bar whose width is
 * Value divided by MaxValue of the inner area, a border, and optional centered text. The bar is
 * drawn with sharp corners or as rounded paths. Each appearance setter calls Invalidate itself,
 * while Value raises ValueChanged, which the constructor wires to a handler that invalidates, so
 * OnPaint always redraws from the stored fields. On ParentChanged the control moves its
 * BackColorChanged subscription to the new parent and copies that parent's color into
 * base.BackColor. The background fill itself uses the separate _backColor field.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Lannetra.Components.BalloonControls.ColoredProgressBar
{
    /// <summary>
    /// Displays a framed rectangle that shows the percentage of a task complete.
    /// </summary>
    public class ColoredProgressBar : Control
    {
        /// <summary>
        /// Stored as float so fractional progress can be shown; 20 matches the DefaultValue
        /// attribute on Value.
        /// </summary>
        private float _value = 20f;
        private int _maxValue = 100;
        private int _borderWidth = 1;
        private Color _borderColor = Color.FromArgb(216, 216, 216);
        private Color _barColor = Color.Red;
        private string _text = String.Empty;
        /// <summary>
        /// A value of 0 selects plain rectangles in OnPaint; any other value that is not positive,
        /// such as this -1, makes _createRoundedRectangle use half the height.
        /// </summary>
        private float _cornerRadius = -1;
        /// <summary>
        /// This is the color OnPaint uses for the background fill; it is kept apart from
        /// base.BackColor, which follows the parent.
        /// </summary>
        private Color _backColor = Color.White;
        /// <summary>
        /// Holds the parent whose BackColorChanged event is subscribed, because by the time
        /// ParentChanged fires, Parent already refers to the new parent and cannot be used to
        /// unsubscribe.
        /// </summary>
        private Control _subscribedParent;

        public ColoredProgressBar()
            : base()
        {
            base.BackColor = SystemColors.Control;
            // Value changes repaint through this handler rather than by calling Invalidate inside
            // the setter.
            this.ValueChanged += new EventHandler(ColoredProgressBar_ValueChanged);
            this.ParentChanged += new EventHandler(ColoredProgressBar_ParentChanged);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Public properties

        /// <summary>
        /// The current value of the progress bar in the range between 0 and the specified maximum value.
        /// </summary>
        [Description("The  current value of the progress bar in the range between 0 and the specified maximum value.")]
        [DefaultValue(20)]
        public float Value
        {
            get
            {
                return _value;
            }
            set
            {
                // The range is inclusive at both ends, so with MaxValue 100 both 0 and 100 are
                // accepted and 100.5 throws; assigning the current value raises no event.
                if (value <= this.MaxValue && value >= 0)
                {
                    if (value != _value)
                    {
                        _value = value;
                        this.ValueChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, "The value should be between 0 and the specified maximum value, " + _maxValue + ".");
                }
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// The upper bound of the range this progress bar is working with.
        /// </summary>
        [Description("The upper bound of the range this progress bar is working with.")]
        [DefaultValue(100)]
        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                // Zero or negative values are ignored without error, which keeps the divisor in
                // OnPaint's bar width above zero.
                if (value > 0 && value != _maxValue)
                {
                    _maxValue = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The width of the Border in pixels. If you don't want no border, make this Number 0.
        /// </summary>
        [Description("The width of the Border in pixels. If you don't want no border, make this Number 0.")]
        [Category("Appearance"), DefaultValue(1)]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                // Negative widths are ignored; 0 is allowed.
                if (value >= 0 && value != _borderWidth)
                {
                    _borderWidth = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The Color of the Border.
        /// </summary>
        [Description("The Color of the Border.")]
        [DefaultValue("216; 216; 216")]
        [Category("Appearance")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                if (value != _borderColor)
                {
                    _borderColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The Color of the progress bar.
        /// </summary>
        [Description("The Color of the progress bar.")]
        [DefaultValue("Color.Red")]
        [Category("Appearance")]
        public Color BarColor
        {
            get { return _barColor; }
            set
            {
                if (value != _barColor)
                {
                    _barColor = value;
                    Invalidate();
                }

            }
        }

        /// <summary>
        /// The text shown in the middle of the progress bar. To show no text leave this String null or empty.
        /// </summary>
        [Description("The text shown in the middle of the progress bar. To show no text leave this String null or empty.")]
        public override string Text
        {
            get { return _text; }
            set
            {
                if (value != _text)
                {
                    _text = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The radius of the edges of the Progressbar. Any value below 0 will set the radius to half of the height.
        /// </summary>
        [Description("The radius of the edges of the Progressbar. Any value below 0 will set the radius to half of the height.")]
        [DefaultValue(-1)]
        [Category("Appearance")]
        public float CornerRadius
        {
            get { return _cornerRadius; }
            set
            {
                if (value != _cornerRadius)
                {
                    _cornerRadius = value;
                    Invalidate();
                }
            }
        }

        public override Color BackColor
        {
            get
            {
                // In the designer the getter returns the painting color. At run time it returns
                // base.BackColor, which ParentChanged and Parent_BackColorChanged keep equal to
                // the parent's color.
                if (DesignMode)
                {
                    return _backColor;
                }
                else
                {
                    return base.BackColor;
                }
            }
            set
            {
                // Only the painting color is stored here; base.BackColor is left to follow the
                // parent.
                _backColor = value;
                Invalidate();
            }
        }

        #endregion

        #region definition of control appearance

        protected override void OnPaint(PaintEventArgs e)
        {

            // infrastructure
            var barBounds = new RectangleF(
                new PointF((BorderWidth - 1) / 2f, (BorderWidth - 1) / 2f),
                new Size(Width - BorderWidth, Height - BorderWidth)
            );

            var borderOffset = BorderWidth - 0.5f;

            // The area inside the border. With a 200 by 20 control and BorderWidth 1 it starts at
            // (0.5,0.5) and is 198 by 18.
            var barFillBounds = new RectangleF(
                new PointF(borderOffset, borderOffset),
                new SizeF(Size.Width - 2 * BorderWidth, Size.Height - 2 * BorderWidth)
            );
            // The float product is divided by MaxValue, so Value 20 of 100 on a 198-wide area
            // gives a bar 39.6 wide.
            var progressBarValueRect = new RectangleF(barFillBounds.Location, new SizeF(barFillBounds.Width * Value / MaxValue, barFillBounds.Height));
            var textBounds = new RectangleF(barFillBounds.Location, barFillBounds.Size);

            // Antialiasing is only turned on outside the designer.
            if (!DesignMode)
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            using (var backgroundBrush = new SolidBrush(_backColor))
            using (var barBrush = new SolidBrush(_barColor))
            using (var pen = new Pen(BorderColor, BorderWidth))
            {
                //use rectangle
                if (CornerRadius == 0)
                {
                    // The fills come before the border so the border stroke is drawn on top of
                    // both.
                    e.Graphics.FillRectangle(backgroundBrush, barBounds);
                    e.Graphics.FillRectangle(barBrush, progressBarValueRect);
                    e.Graphics.DrawRectangles(pen, new[] { barBounds });
                }
                //use rounded rectangle
                else
                {
                    // Only with the default radius -1: a bar narrower than the area's height is
                    // widened to that height so its ends form a full circle. For example, Value 5
                    // of 100 gives 9.9, which is raised to 18, so even Value 0 draws an 18-pixel
                    // circle.
                    if (progressBarValueRect.Width < barFillBounds.Height && CornerRadius == -1)
                        progressBarValueRect.Width = barFillBounds.Height;

                    // The same outer path serves both the background fill and the border stroke,
                    // so the two always line up.
                    using (GraphicsPath backgroundBorderPath = this._createRoundedRectangle(barBounds))
                    {
                        e.Graphics.FillPath(backgroundBrush, backgroundBorderPath);
                        using (GraphicsPath barFillPath = this._createRoundedRectangle(progressBarValueRect))
                        {
                            e.Graphics.FillPath(barBrush, barFillPath);
                        }
                        e.Graphics.DrawPath(pen, backgroundBorderPath);
                    }
                }
            }

            // draw text
            if (!String.IsNullOrWhiteSpace(this.Text))
            {

                // The text is centered both ways in the inner area and drawn after the bar so it
                // stays visible. It uses the parent's font and this control's ForeColor.
                using (StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (SolidBrush textBrush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(_text, Parent.Font, textBrush, textBounds, format);
                }

            }

            // Calling the base class last raises the Paint event, so any handlers draw over the
            // custom drawing.
            base.OnPaint(e);
        }

        #endregion

        #region Events

        /// <summary>
        /// Colored ProgressBar is the parent of another Control. We should get its color theme
        /// </summary>
        private void ColoredProgressBar_ParentChanged(object sender, EventArgs e)
        {
            // The handler is detached from the previous parent so that parent's color changes no
            // longer affect this control.
            if (_subscribedParent != null)
            {
                _subscribedParent.BackColorChanged -= this.Parent_BackColorChanged;
                _subscribedParent = null;
            }
            if (this.Parent != null)
            {
                // The parent's color is copied right away, because the subscription only reports
                // later changes.
                base.BackColor = Parent.BackColor;
                this.Parent.BackColorChanged += this.Parent_BackColorChanged;
                _subscribedParent = this.Parent;
            }
        }

        /// <summary>
        /// The parent Control changed its backcolor. We should get that change
        /// </summary>
        private void Parent_BackColorChanged(object sender, EventArgs e)
        {
            // Keeps base.BackColor, which the BackColor getter returns at run time, in step with
            // the parent.
            base.BackColor = Parent.BackColor;
        }

        /// <summary>
        /// The Value of this progressbar changed. Update the appearance of the Control.
        /// </summary>
        private void ColoredProgressBar_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        #endregion

        /// <summary>
        /// Returns the rounded rectangle path.
        /// </summary>
        private GraphicsPath _createRoundedRectangle(RectangleF rectangle)
        {
            var width = rectangle.Width;
            var height = rectangle.Height;
            // Only a positive radius is used as given; 0 or any negative value falls back to half
            // the height.
            var cornerRadius = _cornerRadius > 0 ? _cornerRadius : height / 2;

            // The radius is limited so that opposite arcs fit. A 39.6 by 18 bar gets at most 9,
            // and a requested radius of 30 on a 198 by 18 rectangle is also reduced to 9.
            if (cornerRadius * 2 > Math.Min(height, width))
            {
                cornerRadius = Math.Min(height, width) / 2;
            }


            var diameter = cornerRadius * 2;
            var p = new GraphicsPath();
            // The outline is built at the origin, going clockwise from the top-left arc through
            // each edge and corner. Angles are in degrees, measured clockwise from the positive x
            // axis.
            p.StartFigure();
            // When the radius is 0, as happens for a zero-width or zero-height rectangle, the arcs
            // are skipped and the lines alone trace the rectangle.
            if (cornerRadius > 0)
                p.AddArc(new RectangleF(0, 0, diameter, diameter), 180, 90);
            p.AddLine(cornerRadius, 0, width - cornerRadius, 0);
            if (cornerRadius > 0)
                p.AddArc(new RectangleF(width - diameter, 0, diameter, diameter), 270, 90);
            p.AddLine(width, cornerRadius, width, height - cornerRadius);
            if (cornerRadius > 0)
                p.AddArc(new RectangleF(width - diameter, height - diameter, diameter, diameter), 0, 90);
            p.AddLine(width - cornerRadius, height, cornerRadius, height);
            if (cornerRadius > 0)
                p.AddArc(new RectangleF(0, height - diameter, diameter, diameter), 90, 90);
            p.AddLine(0, height - cornerRadius, 0, cornerRadius); p.CloseFigure();
            // Moving the finished path to the rectangle's location keeps the arc and line math
            // above free of offsets.
            using (var mat = new Matrix())
            {
                mat.Translate(rectangle.X, rectangle.Y);
                p.Transform(mat);
            }
            // The caller owns the returned path; OnPaint disposes each one with a using block.
            return p;
        }
    }
}
