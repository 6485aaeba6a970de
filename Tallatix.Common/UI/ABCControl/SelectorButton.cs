/*
 * Draws a WinForms button as a custom-shaped selector cell and sizes its width to its content.
 * GenerateRegion builds an outline in _gp for the current ButtonType and client size; OnPaint
 * clips the control to that shape, fills it and draws either the text or, for the picture type,
 * the resource image with one colour keyed out. SetWidth derives the width from the measured text
 * plus _spacing on both sides and runs when Text, Spacing or the picture type changes. An attached
 * SelectorItem40 is kept in step with Text and Enabled in both directions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "There is no way to decouple this class.")]
    public class SelectorButton : Button
    {
        // -----------------------------------------------------------------------
        // Daten                                                        (beginnen)
        // -----------------------------------------------------------------------

        #region Daten
        private SelectorButtonType _buttonType = SelectorButtonType.NoRounded;

        /// <summary>
        /// While false, writes to IsSelected are ignored; the IsSelectable setter forces it to
        /// false whenever the button is disabled.
        /// </summary>
        private bool _isSelectable = true;

        /// <summary>
        /// Used as the width and height of each corner arc's bounding box in GenerateRegion, so the
        /// visible curve radius is half this value, 2 px by default.
        /// </summary>
        private int _cornerRadius = 4;

        /// <summary>
        /// Built from _gp by GenerateRegion and assigned to Region in OnPaint, which clips the
        /// painted button to the path shape.
        /// </summary>
        private Region _btnRegion;

        /// <summary>
        /// Read only by OnPaint to pick the selected background, text colour and font.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Background when not selected, and the reference for the brightness test that adjusts the
        /// background while the mouse hovers.
        /// </summary>
        private Color _unselectedColor = Color.FromArgb(116, 117, 123);

        private Color _selectedColor = Color.FromArgb(0, 120, 215);

        private Color _selectedForeColor = Color.White;

        /// <summary>
        /// Text colour while the mouse is over an unselected button; the background is shifted when
        /// this colour is too close in brightness to _unselectedColor.
        /// </summary>
        private Color _underMouseColor = Color.Yellow;

        /// <summary>
        /// Text colour whenever Enabled is false, overriding selected and hover colours.
        /// </summary>
        private Color _disabledColor = Color.FromKnownColor(KnownColor.ControlText);

        /// <summary>
        /// Applied only while selected, and not for arrow types, which always draw with _arrowFont.
        /// </summary>
        private Font _selectedFont = new Font("Tahoma", 11f, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Used both to measure and to draw the arrow button types, so their width and painted
        /// glyph agree.
        /// </summary>
        private Font _arrowFont = new Font("Marlett", 15f, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Text that the LeftArrowRounded type forces onto the button; it is drawn with _arrowFont.
        /// </summary>
        private readonly string _leftArrowChar = "3";

        /// <summary>
        /// Text that the RightArrowRounded type forces onto the button; it is drawn with
        /// _arrowFont.
        /// </summary>
        private readonly string _rightArrowChar = "4";

        /// <summary>
        /// Holds a colour key read in the constructor from the image; it is applied only when
        /// OnPaint draws the image of a NoRoundedPicture button.
        /// </summary>
        private readonly ImageAttributes _attr;

        /// <summary>
        /// Added on both sides of the measured text width by SetWidth, and halved with integer
        /// division as the horizontal text inset in OnPaint.
        /// </summary>
        private int _spacing = 3;

        /// <summary>
        /// Centres text both ways; SetWidth measures and OnPaint draws with the same format so the
        /// computed width fits the drawn text.
        /// </summary>
        private StringFormat _fmt;

        /// <summary>
        /// Set only through Item, which ignores null, so once attached an item stays attached.
        /// </summary>
        private SelectorItem40 _item;

        /// <summary>
        /// Toggled by OnMouseEnter and OnMouseLeave and read by OnPaint for the hover colours.
        /// </summary>
        private bool _isMouseOver;

        /// <summary>
        /// Reused outline path: GenerateRegion resets and refills it, and OnPaint strokes it as the
        /// border.
        /// </summary>
        private GraphicsPath _gp = new GraphicsPath();

        private IContainer components;
        #endregion
        // -----------------------------------------------------------------------
        // Daten                                                          (enden)
        // -----------------------------------------------------------------------

        // -----------------------------------------------------------------------
        // Konstruktoren                                                (beginnen)
        // -----------------------------------------------------------------------

        #region Konstruktoren
        public SelectorButton()
        {
            // Must run first, because it loads Image from resources and the colour key further
            // down is read from that image.
            InitializeComponent();

            // Width is managed by SetWidth and the AutoSize override, never by the base
            // autosizing.
            AutoSize = false;

            ForeColor = Color.FromArgb(255, 255, 255);

            // Builds the initial shape for the default client size; OnSizeChanged rebuilds it
            // whenever the size changes.
            GenerateRegion();

            // Created before any ButtonType or Text assignment can reach SetWidth, which measures
            // with this format.
            _fmt = new StringFormat();
            _fmt.LineAlignment = StringAlignment.Center;
            _fmt.Alignment = StringAlignment.Center;

            Margin = new Padding(1, 0, 0, 0);

            // The pixel at (1,1) of the image becomes the transparent colour, passed as both the
            // low and high end of the key range; without an image no key is set.
            _attr = new ImageAttributes();
            var bmp = (Bitmap) Image;
            if (bmp != null)
                _attr.SetColorKey(bmp.GetPixel(1, 1), bmp.GetPixel(1, 1));
        }
        #endregion
        // -----------------------------------------------------------------------
        // Konstruktoren                                                  (enden)
        // -----------------------------------------------------------------------

        // -----------------------------------------------------------------------
        // Methoden                                                     (beginnen)
        // -----------------------------------------------------------------------

        #region Methoden
        private void GenerateRegion()
        {
            // The path object is reused, so the previous figure must be cleared before the new
            // shape is added.
            _gp.Reset();

            switch (_buttonType)
            {
                // Plain types use the full client rectangle as the shape.
                case SelectorButtonType.NoRounded:
                case SelectorButtonType.NoRoundedPicture:
                    Rectangle rNoRounded = ClientRectangle;
                    _gp.AddRectangle(rNoRounded);
                    break;

                case SelectorButtonType.LeftRounded:
                case SelectorButtonType.LeftArrowRounded:
                    Rectangle rLeft = ClientRectangle;

                    // The left-rounded outline runs clockwise from just right of the top-left
                    // corner: along the top, down the right edge, along the bottom, then up the
                    // left side with arcs replacing both left corners.
                    _gp.FillMode = FillMode.Winding;
                    _gp.StartFigure();
                    _gp.AddLine(rLeft.Left + _cornerRadius, rLeft.Top, rLeft.Left + rLeft.Width,
                                rLeft.Top); // oben links -> oben rechts
                    _gp.AddLine(rLeft.Left + rLeft.Width, rLeft.Top, rLeft.Left + rLeft.Width,
                                rLeft.Top + rLeft.Height); // oben rechts -> unten rechts
                    _gp.AddLine(rLeft.Left + rLeft.Width, rLeft.Top + rLeft.Height, rLeft.Left + _cornerRadius,
                                rLeft.Top + rLeft.Height); //unten rechts -> unten links
                    // Bottom-left arc sweeping 90 degrees starting at 90; its bounding box sits
                    // _cornerRadius above the bottom edge.
                    _gp.AddArc(rLeft.Left, rLeft.Height - _cornerRadius, _cornerRadius, _cornerRadius, 90, 90);
                    _gp.AddLine(rLeft.Left, _cornerRadius, rLeft.Left, rLeft.Height - _cornerRadius); // links
                    _gp.AddArc(rLeft.Left, rLeft.Top, _cornerRadius, _cornerRadius, 180, 90);
                    _gp.CloseFigure();
                    break;

                // Mirror of the left-rounded shape: bottom, left and top edges are straight, and
                // the right corners are arcs sweeping from 270 and from 0 degrees, with their
                // boxes placed _cornerRadius plus 1 pixel in from the right edge.
                case SelectorButtonType.RightRounded:
                case SelectorButtonType.RightArrowRounded:
                    Rectangle rRight = ClientRectangle;

                    _gp.StartFigure();
                    _gp.AddLine(rRight.Left + rRight.Width - _cornerRadius, rRight.Top + rRight.Height, rRight.Left,
                                rRight.Top + rRight.Height); // unten rechts -> unten links
                    _gp.AddLine(rRight.Left, rRight.Top + rRight.Height, rRight.Left, rRight.Top);
                        // unten links -> oben links
                    _gp.AddLine(rRight.Left, rRight.Top, rRight.Left + rRight.Width - _cornerRadius, rRight.Top);
                        // oben links -> oben rechts
                    _gp.AddArc(rRight.Width - _cornerRadius - 1, rRight.Top, _cornerRadius, _cornerRadius, 270,
                               90);
                    _gp.AddLine(rRight.Left + rRight.Width, rRight.Top + _cornerRadius, rRight.Left + rRight.Width,
                                rRight.Top*2 + rRight.Height - _cornerRadius); // rechts
                    _gp.AddArc(rRight.Width - _cornerRadius - 1, rRight.Top + rRight.Height - _cornerRadius,
                               _cornerRadius, _cornerRadius, 0, 90);
                    _gp.CloseFigure();
                    break;

                case SelectorButtonType.Rounded:
                    // Helper.CreateRoundedCornersPath fills _gp for all four corners using the
                    // same radius value.
                    Helper.CreateRoundedCornersPath(ClientRectangle, _cornerRadius, _gp);
                    break;

                default:
                    // Reached only for a value outside the seven declared SelectorButtonType
                    // members, since each declared member has a case.
                    throw new NotImplementedException("Unsupported button type");
            }

            // A new region is created on every call, so the clip shape always matches the latest
            // path.
            _btnRegion = new Region(_gp);
        }


        /// <summary>
        /// Computes Width from content: image width for the picture type, otherwise measured text
        /// plus spacing.
        /// </summary>
        private void SetWidth()
        {
            if (_buttonType == SelectorButtonType.NoRoundedPicture)
            {
                // The image is drawn at x = 1, so a 16 px wide image gives a width of 19.
                Width = Image.Width + 3;
            }
            else
            {
                Graphics gr = CreateGraphics();

                Font font = Font;
                // Arrow types are measured in the arrow font because OnPaint always draws them
                // with it.
                if (_buttonType == SelectorButtonType.LeftArrowRounded || _buttonType == SelectorButtonType.RightArrowRounded)
                {
                    font = _arrowFont;
                }
                // An unbounded layout size keeps the text on one line; ToSize truncates, so a
                // measured 20.7 px text gives 20 and, with spacing 3, a width of 26.
                Size textSize = gr.MeasureString(Text, font, new Size(Int32.MaxValue, Int32.MaxValue), _fmt).ToSize();

                // Assigning only on change avoids a SizeChanged event, which would rebuild the
                // region and make a containing SelectorControlPanel reposition its buttons.
                if (Width != textSize.Width + (_spacing*2))
                {
                    Width = textSize.Width + (_spacing*2);
                }
            }
        }


        /// <summary>
        /// Mirrors the item's Enabled state onto the button; together with OnEnabledChanged this
        /// keeps button and item in step both ways.
        /// </summary>
        private void _item_EnabledChanged(object sender, SelectorItemEventArgs e)
        {
            Enabled = e.IsEnabled;
        }


        /// <summary>
        /// Paints the custom shape unless in design mode or before a region exists, in which case
        /// the standard button is drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            if (DesignMode)
            {
                base.OnPaint(e);
                return;
            }

            if (_btnRegion == null)
            {
                base.OnPaint(e);
                return;
            }

            // Assigning the region clips everything drawn afterwards to the button's outline.
            Region = _btnRegion;
            Rectangle ClientRect = ClientRectangle;
            // Shrinks the text area horizontally by half the spacing on each side; with spacing 3
            // the integer division gives 1 px per side.
            ClientRect.Inflate(-_spacing / 2, 0);

            if (_btnRegion != null)
            {
                Color color;
                Color foreColor;
                Font font;

                // SelectorButton farbig hervorheben
                if (_isSelected)
                {
                    color = _selectedColor;
                    foreColor = _selectedForeColor;
                    font = _selectedFont;
                }
                else
                {
                    if (_isMouseOver)
                    {
                        foreColor = _underMouseColor;
                    }
                    else
                    {
                        foreColor = ForeColor;
                    }

                    // When hovering and the hover text colour is within 0.3 brightness of the
                    // background, the background is darkened or lightened for contrast. With the
                    // defaults, the background brightness is (123 + 116) / 2 / 255 ≈ 0.47 and the
                    // hover colour's is 0.5, a difference of 0.03, so the background is lightened
                    // because 0.47 is not above 0.5.
                    if (_isMouseOver && Math.Abs(_underMouseColor.GetBrightness() - _unselectedColor.GetBrightness()) < 0.3)
                    {
                        if (_unselectedColor.GetBrightness() > 0.5) // controlColor is "bright"
                        {
                            color = ControlPaint.DarkDark(_unselectedColor);
                        }
                        else
                        {
                            color = ControlPaint.LightLight(_unselectedColor);
                        }
                    }
                    else
                    {
                        color = _unselectedColor;
                    }

                    font = Font;
                }

                // Arrow types ignore the selected font and are shifted down by one pixel; other
                // types get one extra pixel of height for the text rectangle.
                if (_buttonType == SelectorButtonType.RightArrowRounded || _buttonType == SelectorButtonType.LeftArrowRounded)
                {
                    font = _arrowFont; // greife im immer auf _Arrowfont zu sonst gibt es Probleme
                    ClientRect.Y += 1; // zentriert
                }
                else
                {
                    ClientRect.Height += 1;
                }

                // Checked after the colour choice, so the disabled colour wins over both selected
                // and hover text colours.
                if (!Enabled)
                    foreColor = DisabledColor;

                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

                using (Brush myBrush = new SolidBrush(color))
                {
                    // Fills the whole client rectangle; the region assigned above limits the
                    // visible fill to the shape.
                    e.Graphics.FillRectangle(myBrush, ClientRectangle);

                    using (Pen myPen = new Pen(myBrush, 1))
                    {
                        // The border is stroked in the background colour, which smooths the
                        // clipped edge of the shape.
                        e.Graphics.DrawPath(myPen, _gp);
                    }
                }

                // The picture type draws only the image at (1,1) with the colour key, and no text.
                if (_buttonType == SelectorButtonType.NoRoundedPicture && Image != null)
                {
                    var rect = new Rectangle(1, 1, Image.Width, Image.Height);

                    e.Graphics.DrawImage(Image,rect,
                        0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, _attr);
                }
                else
                {
                    using (Brush myBrush = new SolidBrush(foreColor))
                    {
                        // Text uses the inset rectangle and the centring format shared with
                        // SetWidth.
                        e.Graphics.DrawString(Text, font, myBrush, ClientRect, _fmt);
                    }
                }
                
            }
        }


        /// <summary>
        /// The outline depends on ClientRectangle, so every size change rebuilds the path and
        /// region and repaints.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            GenerateRegion();
            Invalidate();
        }


        protected override void OnTextChanged(EventArgs e)
        {
            // Arrow types always show their fixed text: any other value is replaced, which
            // re-enters this method once with matching text.
            if (_buttonType == SelectorButtonType.RightArrowRounded && Text != _rightArrowChar)
            {
                Text = _rightArrowChar;
            }
            else if (_buttonType == SelectorButtonType.LeftArrowRounded && Text != _leftArrowChar)
            {
                Text = _leftArrowChar;
            }

            // Pushes the text to the attached item; for arrow types the item's text therefore
            // becomes the arrow character.
            if (Item != null && Item.Text != Text)
                Item.Text = Text;

            base.OnTextChanged(e);
            // Runs after base handling so the width always follows the latest Text.
            SetWidth();
        }


        /// <summary>
        /// Marks hover state and repaints so OnPaint applies the hover colours.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            _isMouseOver = true;
            Invalidate();
        }


        /// <summary>
        /// Clears hover state and repaints with the normal colours.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            _isMouseOver = false;
            Invalidate();
        }


        /// <summary>
        /// Pushes the new state to the item; the item raises EnabledChanged, which routes back
        /// through _item_EnabledChanged.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Item != null)
                Item.Enabled = Enabled;
        }

        /// <summary>
        /// Liefert die Schriftart für den ausgewählten Bereich.
        /// </summary>
        public Font SelectedFont
        {
            // Setters of the colour and font properties below store the value and invalidate, so
            // the change appears on the next paint.
            get { return _selectedFont; }
            set
            {
                _selectedFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Liefert die Vordergrundfarbe für den ausgewählten Bereich.
        /// </summary>
        public Color SelectedForeColor
        {
            get { return _selectedForeColor; }
            set
            {
                _selectedForeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Liefert die Vordergrundfarbe für den Bereich in dem die Mouse sich befindet.
        /// </summary>
        public Color UnderMouseColor
        {
            get { return _underMouseColor; }
            set
            {
                _underMouseColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Liefert oder Setzt die in diesem SelectorButton zu hinterlegenden SelectorItem40.
        /// </summary>
        public SelectorItem40 Item
        {
            get { return _item; }
            set
            {
                // A null value is ignored, so the current item is kept.
                if (value != null)
                {
                    _item = value;
                    // Subscribing lets the item's Enabled changes reach the button.
                    _item.EnabledChanged += _item_EnabledChanged;
                    // Copying the text runs OnTextChanged, which updates the width.
                    Text = _item.Text;
                }
            }
        }
        #endregion
        // -----------------------------------------------------------------------
        // Methoden                                                       (enden)
        // -----------------------------------------------------------------------

        // -----------------------------------------------------------------------
        // Eigenschaften                                                (beginnen)
        // -----------------------------------------------------------------------

        #region Eigenschaften
        public override bool AutoSize
        {
            // Always reports false, because the width is controlled by SetWidth.
            get { return false; }
            set
            {
                // do not allow anything else
                base.AutoSize = false;
            }
        }


        /// <summary>
        /// Liefert oder Setzt den Typ des SelectorButtons mit seinen abgerundeten Ecken.
        /// </summary>
        public SelectorButtonType ButtonType
        {
            get { return _buttonType; }

            set
            {
                _buttonType = value;
                // Every type first gets the default margin of 1 px on the left; only the picture
                // type overrides it below.
                Margin = new Padding(1, 0, 0, 0);
                
                // Setting the arrow text here goes through OnTextChanged, which also recomputes
                // the width.
                if (_buttonType == SelectorButtonType.RightArrowRounded)
                {
                    Text = _rightArrowChar;
                }
                else if (_buttonType == SelectorButtonType.LeftArrowRounded)
                {
                    Text = _leftArrowChar;
                }

                // The picture type sits without a margin and takes its width from the image at
                // once.
                if (_buttonType == SelectorButtonType.NoRoundedPicture)
                {
                    Margin = new Padding(0, 0, 0, 0);
                    SetWidth();
                }

                // The outline depends on the type, so the region is rebuilt and the button
                // repainted.
                GenerateRegion();
                Invalidate();
            }
        }


        /// <summary>
        /// Liefert oder Setzt, ob der Button markiert ist.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }

            set
            {
                // Writes are ignored unless the button is both selectable and enabled.
                if (_isSelectable && Enabled)
                {
                    _isSelected = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Liefert oder Setzt ob der Button selektierbar ist.
        /// </summary>
        public bool IsSelectable
        {
            get { return _isSelectable; }

            set
            {
                // A disabled button is made non-selectable whatever value is assigned.
                if (!Enabled)
                {
                    _isSelectable = false;
                    IsSelected = false;
                }
                else
                {
                    // While enabled, the given value is taken as is.
                    _isSelectable = value;
                    if (!_isSelectable && _isSelected)
                        IsSelected = false; // Je nach Einstellungen muss er dann wohl neu gezeichnet werden
                }
            }
        }


        /// <summary>
        /// Liefert oder setzt die Hintergrundfarbe des markierten SelectorButtons.
        /// </summary>
        public Color SelectedColor
        {
            get { return _selectedColor; }

            set
            {
                _selectedColor = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Liefert die Hintergrundfarbe des SelectorButtons.
        /// </summary>
        public Color UnselectedColor
        {
            get { return _unselectedColor; }

            set
            {
                _unselectedColor = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Text colour used when Enabled is false; it takes precedence over the selected and hover
        /// text colours.
        /// </summary>
        public Color DisabledColor
        {
            get { return _disabledColor; }

            set
            {
                _disabledColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Liefert oder setzt den Innenabstand des Textes zum Rand des Buttons.
        /// </summary>
        public int Spacing
        {
            get { return _spacing; }

            set
            {
                _spacing = value;
                // Spacing enters the width, so the width is recomputed immediately; for example, 5
                // px of text with spacing 4 gives a width of 13.
                SetWidth();
            }
        }

        public NavigationType NavigationType
        {
            get
            {
                // The role comes from the attached item; without one the button reports None.
                if (_item != null)
                {
                    return _item.NavigationType;
                }

                return NavigationType.None;
            }
        }
        #endregion
        // -----------------------------------------------------------------------
        // Eigenschaften                                                  (enden)
        // -----------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Releases the fonts, image attributes, region, format and path this button created,
            // together with the designer container.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                if (_arrowFont != null)
                    _arrowFont.Dispose();
                if (_attr != null)
                    _attr.Dispose();
                if (_btnRegion != null)
                    _btnRegion.Dispose();
                if (_fmt != null)
                    _fmt.Dispose();
                if (_gp != null)
                    _gp.Dispose();
                if (_selectedFont != null)
                    _selectedFont.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup that loads Image from the class's resources; the constructor
        /// depends on it for the colour key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectorButton));
            this.SuspendLayout();
            // 
            // SelectorButton
            // 
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
            this.ResumeLayout(false);
            
        }
    }
}
