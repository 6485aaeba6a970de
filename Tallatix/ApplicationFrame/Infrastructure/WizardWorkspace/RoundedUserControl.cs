/*
 * Draws a control with rounded top and bottom corners, a vertical gradient header, an optional
 * separator band below the header, and a border around the rounded outline. Update rebuilds the
 * shared _path outline from the current size and the clamped corner diameters. OnPaint uses that
 * path twice: first as the clip for the header, separator and body fills, then, with the clip
 * reset, as the outline the border pen traces. Setting a layout property stores the value and
 * calls Update(true), so the outline is rebuilt and repainted at once.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;

#endregion
	
namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
	public class RoundedUserControl : XtraUserControl
	{
		#region Designer Members

		private System.ComponentModel.Container components = null;

		#endregion

		#region Private Class Members

		private int _borderWidth = 0;

		/// <summary>
		/// Header band height in pixels from the top edge; when it is 0, OnPaint fills the whole
		/// control height with the header gradient and skips the separator and body.
		/// </summary>
		private int _headerHeight = 64;
	    /// <summary>
	    /// With the defaults (header 64, separator 8) the separator covers y 64..71: a 3 px white
	    /// strip with a dotted line at y 65, then a 5 px gradient.
	    /// </summary>
	    private int _separatorHeight = 8;

		private Color _colorBorder = SystemColors.ControlDark;
		private Color _colorHeaderFrom = GetSystemColor(true);
		private Color _colorHeaderTo = GetSystemColor(false);

		/// <summary>
		/// Corners are stored as arc diameters; the BorderRadius properties read and write half of
		/// these, so the default 24 reports a radius of 12.
		/// </summary>
		private int _diameterTop = 24;
		private int _diameterBottom = 24;
		
		/// <summary>
		/// Shared outline built by Update; OnPaint clips to it and draws the border along it, and
		/// Dispose releases it.
		/// </summary>
		private GraphicsPath _path = new GraphicsPath();

		#endregion
		
		#region Constructor / destructor
		
		public RoundedUserControl()
		{
			InitializeComponent();

			// All painting happens in OnPaint, double-buffered, and ResizeRedraw makes a resize
			// invalidate the whole control, so OnResize only has to rebuild the path.
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint
				| System.Windows.Forms.ControlStyles.ResizeRedraw 
				| System.Windows.Forms.ControlStyles.AllPaintingInWmPaint 
				| System.Windows.Forms.ControlStyles.DoubleBuffer, true);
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
		
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.SuspendLayout();
		    // 
            // RoundedPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// With bLighter, each RGB channel of SystemColors.Control is raised by 25 and capped at
		/// 255, so (212,208,200) becomes (237,233,225) and (240,240,240) becomes white; otherwise
		/// the plain control colour is returned.
		/// </summary>
		internal static Color GetSystemColor(bool bLighter)
		{
		    if (bLighter)
		    {
		        Color lighterColor = Color.FromArgb(SystemColors.Control.A,
		                               ((SystemColors.Control.R + 25) < Color.White.R) ? SystemColors.Control.R + 25 : Color.White.R,
		                               ((SystemColors.Control.G + 25) < Color.White.G) ? SystemColors.Control.G + 25 : Color.White.G,
		                               ((SystemColors.Control.B + 25) < Color.White.B) ? SystemColors.Control.B + 25 : Color.White.B);
		        return lighterColor;
		    }

		    return SystemColors.Control; 
		}

		#region Private Class Members
        
		/// <summary>
		/// Traces the corners clockwise from top-left: GraphicsPath joins each new arc or line to
		/// the end of the previous segment, so the straight sides come out as connecting lines, and
		/// CloseFigure adds the left edge back to the start.
		/// </summary>
		private static void UpdatePath(GraphicsPath outline, int width, int height, int diameterTop, int diameterBottom)
		{
		    if (diameterTop > 0)
		    {
		        // The top-left arc starts at 180 degrees and the top-right arc at 270 degrees,
		        // each sweeping 90 degrees inside a diameter-sized square.
		        outline.AddArc(0, 0, diameterTop, diameterTop, 180, 90);
		        outline.AddArc(width - diameterTop, 0, diameterTop, diameterTop, 270, 90);
		    }
		    else
		    {
		        outline.AddLine(0, 0, width, 0);
		    }

		    if (diameterBottom > 0)
		    {
		        // The bottom-right arc starts at 0 degrees and the bottom-left arc at 90 degrees,
		        // keeping the clockwise order so the figure does not cross itself.
		        outline.AddArc(width - diameterBottom, height - diameterBottom, diameterBottom, diameterBottom, 0, 90);
		        outline.AddArc(0, height - diameterBottom, diameterBottom, diameterBottom, 90, 90);
		    }
		    else
		    {
		        outline.AddLine(new Point(width, height), new Point(0, height));
		    }

            outline.CloseFigure();
		}

		internal void Update(bool refresh)
		{
			_path.Reset();

			// Neither diameter may exceed the smaller side; for example, a 100x30 control with a
			// top diameter of 48 uses 30. Negative sizes fall back to 0.
			int min = System.Math.Min(Width, Height);
			min = System.Math.Max(0, min);

			int tMin = System.Math.Min(min, _diameterTop);
			int bMin= System.Math.Min(min, _diameterBottom);

            // Width-1 and Height-1 keep the right and bottom edges of the outline on the last
            // pixel row and column inside the client area.
            UpdatePath(_path, Width - 1, Height - 1, tMin, bMin);

			if (refresh)
			{
				Refresh();
			}
		}
		#endregion

		#region Paint Routines

		/// <summary> 
		/// OnResize 
		/// </summary> 
		/// <param name="e"></param> 
		protected override void OnResize(EventArgs e)
		{
			// The path is rebuilt only for a positive size; repainting is left to ResizeRedraw.
			if (Width > 0 && Height > 0)
			{
				Update(false);
			} 

			base.OnResize(e);
		}

        private void DrawSeperator(Graphics graphics)
        {
            try
            {
                // The white strip, the dotted line and the gradient all start at _headerHeight;
                // the gradient takes the remaining _separatorHeight-3 pixels.
                int transparentHeight = 3;

                Color CrBorder = SystemColors.ControlDark;
                Color CrSeperator = GetSystemColor(false);

                Rectangle topRect = new Rectangle(0, _headerHeight, Width, transparentHeight);

                using (Brush solidBrush = new SolidBrush(Color.White))
                {
                    graphics.FillRectangle(solidBrush, topRect);
                }

                using (Pen dotPen = new Pen(SystemColors.ControlDark, 1))
                {
                    var p1 = new Point(0, _headerHeight + 1);
                    var p2 = new Point(Width, _headerHeight + 1);

                    dotPen.DashStyle = DashStyle.Dot;
                    graphics.DrawLine(dotPen, p1, p2);
                }



                // When _separatorHeight is 3 or less, this rectangle has no positive height; any
                // exception from the brush or fill is caught below, so OnPaint still goes on to
                // the body and border.
                Rectangle bottomRect = new Rectangle(0, _headerHeight + transparentHeight, Width, _separatorHeight - transparentHeight);

                // The gradient runs from the dark border colour down to the plain control colour.
                using (Brush solidBrush = new LinearGradientBrush(bottomRect, CrBorder, CrSeperator, LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(solidBrush, bottomRect);
                }

            }
            catch (Exception) { }
        }

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				// Clipping to the outline cuts the header and separator fills off at the rounded
				// corners.
				e.Graphics.Clip = new Region(_path);

                // A zero header height makes the gradient cover the whole control; the early
                // return below happens only when the control height is also zero, and in that case
                // no border is drawn.
                Rectangle rect = new Rectangle(0, 0, Width, _headerHeight == 0 ? Height : _headerHeight);

                if (rect.Height == 0)
                {
                    return;
                }

				using(Brush brush = new LinearGradientBrush(rect, _colorHeaderFrom, _colorHeaderTo, LinearGradientMode.Vertical))
				{
					e.Graphics.FillRectangle(brush, rect);
				}

			    if (_headerHeight > 0 && _separatorHeight > 0)
			    {
                    DrawSeperator(e.Graphics);
			    }

                // The body starts below the header and separator, for example at y 72 with the
                // defaults, and is filled only when the control is taller than that.
                if (_headerHeight > 0 && (_headerHeight + _separatorHeight) < Height)
                {
                    Rectangle bodyRect = new Rectangle(0, _headerHeight + _separatorHeight, Width, Height);

                    using (Brush brush = new SolidBrush(Color.Transparent))
                    {
                        e.Graphics.FillRectangle(brush, bodyRect);
                    }

                }

			    // The clip is cleared so the border is not cut off by the region; Inset alignment
			    // keeps the pen stroke inside the path.
			    e.Graphics.ResetClip();
			    Pen Pen = new Pen(_colorBorder, _borderWidth);
			    Pen.Alignment = PenAlignment.Inset;
			    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			    e.Graphics.DrawPath(Pen, _path);
			    Pen.Dispose();
			} 
			catch (Exception) {}
		}
		#endregion

		#region Dynamic Properties 

		/// <summary>
		/// Changing the width rebuilds the path and repaints immediately.
		/// </summary>
		[Category("Round Panel Extensions")]
        [Description("The border width.")]
        public int BorderWidth
        {
            set
            {
                _borderWidth = value;
                Update(true);
            }

            get
            {
                return _borderWidth;
            }
        }

        /// <summary>
        /// Persisted by the designer, unlike SeparatorHeight, which is hidden from serialization.
        /// </summary>
        [Category("Round Panel Extensions")]
        [Description("The header height (0 means no body).")]
        public int HeaderHeight
        {
            set
            {
                _headerHeight = value;
                Update(true);
            }

            get
            {
                return _headerHeight;
            }
        }

	    [Category("Round Panel Extensions")]
	    [Description("The separator height."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public int SeparatorHeight
	    {
	        get { return _separatorHeight; }
	        set
	        {
	            _separatorHeight = value;
                Update(true);
	        }
	    }

        /// <summary>
        /// Each radius setter already calls Update(true), so this method rebuilds and repaints
        /// three times.
        /// </summary>
        public void BorderRadius(int borderRadiusValue)
        {
            BorderRadiusTop = borderRadiusValue;
            BorderRadiusBottom = borderRadiusValue;
            Update(true);
        }

	    [Category("Round Panel Extensions")]
        [Description("The top border radius.")]
        public int BorderRadiusTop
        {
            set
            {
				// Values above int.MaxValue>>1 (1073741823) are ignored because doubling them
				// would overflow; negative values double to a negative number and clamp to 0.
				if(value <= int.MaxValue>>1)
				{
					_diameterTop = System.Math.Max(0, value<<1);
					Update(true);
				}
            }

            get
            {
                // An odd stored diameter loses its low bit here; a radius written through the
                // setter always comes back unchanged.
                return _diameterTop>>1;
            }
        }

        [Category("Round Panel Extensions")]
		[Description("The bottom border radius.")]
        public int BorderRadiusBottom
        {
            set
            {
				if(value <= int.MaxValue>>1)
				{
					_diameterBottom = System.Math.Max(0, value<<1);
					Update(true);
				}
            }

            get
            {
                return _diameterBottom>>1;
            }
        }

		[Category("Round Panel Extensions")]
        [Description("The header color 'from'"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ColorHeaderFrom
		{
			// No Update or Refresh is called, so a new colour shows only at the next paint.
			set
			{
				_colorHeaderFrom = value;
			}
			get
			{
				return _colorHeaderFrom;
			}
		}

		[Category("Round Panel Extensions")]
		[Description("The header color 'from'"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ColorHeaderTo
		{
			set
			{
				_colorHeaderTo = value;
			}
			get
			{
				return _colorHeaderTo;
			}
		}
		#endregion

        /// <summary>
        /// A system colour change overwrites any custom header colours with the derived system
        /// colours.
        /// </summary>
        protected override void OnSystemColorsChanged(EventArgs e)
        {
            _colorHeaderFrom = GetSystemColor(true);
            _colorHeaderTo = GetSystemColor(false);

            base.OnSystemColorsChanged(e);
        }

	}
}
