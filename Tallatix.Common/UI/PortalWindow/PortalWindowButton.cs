/*
 * Draws a flat, DPI-scaled button with a dark fill, an optional icon and optional text, all
 * painted in OnPaint in place of standard Button rendering. A highlight bitmap is rebuilt from
 * left, center and right resource slices on every resize. It is shown by storing it in the base
 * BackgroundImage on mouse enter or when Selected is set, and removed on mouse leave. Setting
 * Image also builds a half-opacity copy, which Enabled swaps in along with a silver text color. A
 * per-mode table of points lets Relocate move the button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tallatix.Common.HighDPI;

namespace Tallatix.Common.UI.PortalWindow
{
    internal class PortalWindowButton : Button
    {
        readonly int _buttonHeight = HighDPIHelper.GetInstance().ScaleY(32);
        readonly int _textTop = HighDPIHelper.GetInstance().ScaleY(13);
        /// <summary>
        /// The correction shifts by half of the extra slot width so a 20-pixel icon stays centered,
        /// e.g. if ScaleX gave 68 for 34 and 40 for 20, text starts at 68 - (40 - 20) / 2 = 58.
        /// </summary>
        readonly int _textLeftWithImage = HighDPIHelper.GetInstance().ScaleX(34) - ((HighDPIHelper.GetInstance().ScaleX(20)-20)/2);
        readonly int _textLeftWithoutImage = HighDPIHelper.GetInstance().ScaleX(5);
        /// <summary>
        /// Same centering idea vertically: half of whatever ScaleY(30) adds beyond 30 pixels is
        /// added to the scaled top margin.
        /// </summary>
        readonly int _imageTop = HighDPIHelper.GetInstance().ScaleY(4) + ((HighDPIHelper.GetInstance().ScaleY(30)-30)/2);
        readonly int _imageLeftWithText = HighDPIHelper.GetInstance().ScaleX(8) + ((HighDPIHelper.GetInstance().ScaleX(20)-20)/2);
        readonly int _imageLeftWithoutText = HighDPIHelper.GetInstance().ScaleX(5) + ((HighDPIHelper.GetInstance().ScaleX(20)-20)/2);

        /// <summary>
        /// Passes a null table, so Relocate does nothing until Locations is assigned.
        /// </summary>
        public PortalWindowButton()
            : this(null)
        {
        }

        public PortalWindowButton(Dictionary<PortalWindowMode, Point> locations)
        {
            // Height is fixed at _buttonHeight while width starts at a scaled 40; setting Size
            // raises OnResize, which builds the highlight bitmap for that width.
            SuspendLayout();
            this.ForeColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(HighDPIHelper.GetInstance().ScaleX(40), _buttonHeight);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ResumeLayout(false);
            _locations = locations;
        }

        #region public overrides
        /// <summary>
        /// The getter reports whatever the hover and selection code last put into
        /// base.BackgroundImage; DrawBackground treats a non-null value as the highlighted state.
        /// </summary>
        public override System.Drawing.Image BackgroundImage
        {
			get 
            {
                // Original Background Image getter
                return base.BackgroundImage; 
            }
			set 
            {
                // Noop, we cannot affect the background image directly
                //       Instead we have to force redraw using the OnPaint method to use our own border decoration
            }
        }
        #endregion

        /// <summary>
        /// Hides Button.Image rather than overriding it. The value is cast to Bitmap, so a
        /// non-Bitmap image throws, while null clears both cached icons.
        /// </summary>
        public System.Drawing.Image Image
        {
            get 
            { 
                return base.Image; 
            }            
            set
            {
                base.Image = value;
                _enabledIconImage = (Bitmap)value;
                _disabledIconImage = GetImageWithOpacity(_enabledIconImage, 50);
            }
        }

        /// <summary>
        /// Hides Control.Enabled, so the color and icon swap only happen when the property is set
        /// through a PortalWindowButton reference. If Image was never set, both branches set
        /// base.Image to null.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                base.Enabled = value;
                if (_isEnabled)
                {
                   ForeColor = Color.White;
                   base.Image = _enabledIconImage;
                }
                else
                {
                   ForeColor = Color.Silver;
                   base.Image = _disabledIconImage;
                }
            }
        }

        #region event handlers overrides

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // A selected button already shows the highlight, and a disabled one never gets it on
            // hover.
            if (!Selected && Enabled)
                base.BackgroundImage = _mouseOverBackgroundImage;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving keeps the highlight when the button is selected, so selection stays visible.
            if (!Selected)
                base.BackgroundImage = null;
        }


        #region overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The highlight bitmap depends on the current width, so it must be rebuilt whenever
            // the size changes.
            UpdateBackgroundImage();
        }

        /// <summary>
        /// base.OnPaint is not called. Drawing order matters: background first, then icon, then
        /// text, so text ends up on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            DrawBackground(pevent.Graphics);
            DrawImage(pevent.Graphics);
            DrawText(pevent.Graphics);
        }
        #endregion

        public bool Selected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                
                // While disabled, only the flag is stored and the background is left unchanged.
                // Re-enabling later does not apply the stored selection.
                if (Enabled)
                    if (value)
                        base.BackgroundImage = _mouseOverBackgroundImage;
                    else
                        base.BackgroundImage = null;
            }
        }

        public Dictionary<PortalWindowMode, Point> Locations
        {
            set
            {
                _locations = value;
            }
        }

        public bool ShowBackgroundOnHover
        {
            get
            {
                return _showBackgroundOnHover;
            }

            set
            {
                _showBackgroundOnHover = value;
            }
        }
        /// <summary>
        /// A null table or a mode with no entry leaves Location unchanged.
        /// </summary>
        public void Relocate(PortalWindowMode mode)
        {
            if (_locations != null && _locations.ContainsKey(mode))
                Location = _locations[mode];
        }

        #region private drawing methods
        private void DrawText(Graphics graphics)
        {
            // Empty or null text draws nothing. Text y is always _textTop, and x moves right only
            // when an icon is present.
            if (!string.IsNullOrEmpty(Text))
            {
                // if we have a image then we display a little to the right
                if (Image != null)
                {
                    graphics.DrawString(Text, Font, new SolidBrush(ForeColor), new Point(_textLeftWithImage, _textTop));
                }
                else
                {
                    graphics.DrawString(Text, Font, new SolidBrush(ForeColor), new Point(_textLeftWithoutImage, _textTop));
                }
            }
        }

        private void DrawImage(Graphics graphics)
        {
            if (Image != null)
            {
                Rectangle imageRect;
                
                // use appropriate enabled or disabled image and draw it
                if (Enabled)
                {
                    // Only the rectangle's size comes from the enabled or disabled bitmap; both
                    // have the same dimensions. The image drawn is base.Image, which the Enabled
                    // setter has already switched.
                    imageRect = GetImageRectangle(_enabledIconImage);
                }
                else
                {
                    imageRect = GetImageRectangle(_disabledIconImage);
                }

                graphics.DrawImage(Image, imageRect);
            }
        }

        private void DrawBackground(Graphics graphics)
        {
            // draw base background
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(64, 65, 70)), 0, 0, this.Size.Width, _buttonHeight);

            // The prebuilt highlight is drawn unscaled at the origin only while hovered or
            // selected, and only if ShowBackgroundOnHover is true.
            if (BackgroundImage != null && ShowBackgroundOnHover)
            {
                graphics.DrawImageUnscaled(_mouseOverBackgroundImage, 0, 0);
            }
        }

        private Rectangle GetImageRectangle(Bitmap image)
        {
            Rectangle rectangle;

            if (!string.IsNullOrEmpty(Text))
            {
                rectangle = new Rectangle(_imageLeftWithText, _imageTop, image.Width, image.Height);
            }
            else
            {
                rectangle = new Rectangle(_imageLeftWithoutText, _imageTop, image.Width, image.Height);
            }

            return rectangle;
        }

        /// <summary>
        /// Builds a three-slice background. Left and right slices keep their own widths and are
        /// stretched to the button height, and the center fills the gap, e.g. width 100 with
        /// 6-pixel ends gives a center 88 wide starting at x = 6.
        /// </summary>
        private void UpdateBackgroundImage()
        {
            // create image for background
            _mouseOverBackgroundImage = new Bitmap(this.Size.Width, _buttonHeight);

            // create graphics to draw image
            Bitmap portalButtonBackgroundLeft = Properties.Resources.PortalButtonBackgroundLeft;
            Bitmap portalButtonBackgroundRight = Properties.Resources.PortalButtonBackgroundRight;
            Bitmap portalButtonBackgroundCenter = Properties.Resources.PortalButtonBackgroundCenter;

            // The previous highlight bitmap is replaced by a new one sized to the current width.
            Graphics g = Graphics.FromImage(_mouseOverBackgroundImage);

            // left
            g.DrawImage(portalButtonBackgroundLeft, 
                        0, 
                        0, 
                        portalButtonBackgroundLeft.Width, 
                        this._buttonHeight);

            // right
            g.DrawImage(portalButtonBackgroundRight, 
                        this.Size.Width - portalButtonBackgroundRight.Width, 
                        0, 
                        portalButtonBackgroundRight.Width, 
                        this._buttonHeight);

            // we begin after left
            Rectangle centerRectangle = new Rectangle(portalButtonBackgroundLeft.Width, 
                                                      0, 
                                                      this.Size.Width - (portalButtonBackgroundLeft.Width + portalButtonBackgroundRight.Width), 
                                                      this._buttonHeight);

            // repeat central parts and scale left and right
            using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
            {
                // Tile wrap makes the texture brush repeat the center slice across the whole
                // center rectangle instead of stretching it.
                attributes.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);
                // The center slice is first scaled to the button height, so each tile covers the
                // full height and only repeats horizontally.
                using (Bitmap center = new Bitmap(portalButtonBackgroundCenter.Width, this._buttonHeight))
                {
                    using (Graphics centerGraphics = Graphics.FromImage(center))
                    {
                        // scale background center to given height
                        centerGraphics.DrawImage(portalButtonBackgroundCenter, 
                            0, 
                            0, 
                            center.Width, 
                            center.Height);

                        using (TextureBrush brush = new TextureBrush(center, new Rectangle(0, 0, center.Width, center.Height), attributes))
                        {
                            // Without this translation tiling would start at x = 0, so the first
                            // tile would not line up with the end of the left slice.
                            brush.TranslateTransform(centerRectangle.Left, centerRectangle.Top);
                            g.FillRectangle(brush, centerRectangle);
                        }
                    }
                }
            }
        }
        #endregion 

        #region private static implementation

        private static Bitmap GetImageWithOpacity(Bitmap image, int opacity)// percent Compute the opacity ranges between 0 (
        {
            // which indicates a transparent color) and 1 (which indicates an opaque color).
            if (image == null)
            {
                return null;
            }

            Bitmap newImage = new Bitmap(image.Width, image.Height);
            Graphics graphics = Graphics.FromImage(newImage);
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
            // The matrix starts as identity, so colors are untouched and only alpha is multiplied,
            // e.g. opacity 50 gives 0.5 and a fully opaque pixel becomes about half transparent.
            colorMatrix.Matrix33 = (float)opacity / 100;
            System.Drawing.Imaging.ImageAttributes imgAttribute = new System.Drawing.Imaging.ImageAttributes();
            imgAttribute.SetColorMatrix(colorMatrix,
                System.Drawing.Imaging.ColorMatrixFlag.Default,
                System.Drawing.Imaging.ColorAdjustType.Bitmap);
            graphics.DrawImage(image,
                new System.Drawing.Rectangle(0, 0, newImage.Width, newImage.Height),
                0, 0, image.Width, image.Height,
                System.Drawing.GraphicsUnit.Pixel,
                imgAttribute);
            graphics.Dispose();
            return newImage;
        }
        #endregion 

        #region declarations
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Rebuilt on every resize and assigned to base.BackgroundImage while hovered or selected.
        /// </summary>
        Bitmap _mouseOverBackgroundImage;
        Bitmap _enabledIconImage;
        Bitmap _disabledIconImage;
        bool _isSelected;
        Dictionary<PortalWindowMode, Point> _locations;
        /// <summary>
        /// Starts true to match a newly created control, so icons and text begin in the enabled
        /// look.
        /// </summary>
        bool _isEnabled = true;
        bool _showBackgroundOnHover = true;
        #endregion
    }
}
