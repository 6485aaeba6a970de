/*
 * Draws a rounded, bordered balloon with a pointing arrow and also moves and reshapes the control
 * that hosts it, treating that parent as the balloon's window. When a parent is set, it takes the
 * balloon's size and back color, and its LocationChanged event is hooked. On each move of the
 * parent, the arrow may flip between Left and Right to stay on a screen, and the outline is
 * rebuilt. CreateGraphicsGraph builds one GraphicsPath that clips both the balloon and its parent
 * through Region and that OnPaint strokes. Setting ArrowLocation moves the parent so the arrow
 * lands on a given point, and later resizes repeat that placement until something else moves the
 * parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Lannetra.Components.AnimateControl;

namespace Lannetra.Components.BalloonControls
{
    public partial class BalloonUserControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Backing field for ArrowSide; it is assigned only through the property setter, so padding
        /// and outline are redone each time it changes.
        /// </summary>
        private ArrowSide _arrowSide;

        /// <summary>
        /// Last value given to the ArrowLocation setter; Balloon_SizeChanged reuses it to re-anchor
        /// the parent after a resize, while the getter never reads it.
        /// </summary>
        private Point _arrowLocation;

        /// <summary>
        /// Parent seen at the last ParentChanged, kept so its LocationChanged handler can be
        /// removed when the parent changes again.
        /// </summary>
        private Control _oldParent;

        /// <summary>
        /// Outline shared by CreateGraphicsGraph, which builds it, OnPaint, which strokes it and
        /// builds it first if it is still null, and Dispose.
        /// </summary>
        private GraphicsPath _graphicsPath;

        // Defaultvalues
        private readonly Color _defaultBorderColor = Color.FromArgb(194, 194, 194);
        /// <summary>
        /// Milliseconds; the constructor copies it into FadingTime.
        /// </summary>
        private readonly int _defaultFadingTime = 200;
        /// <summary>
        /// Pixels; the constructor copies it into CornerRadius.
        /// </summary>
        private readonly int _defaultCornerRadius = 5;

        // Indicats if the arrowlocaton was set before the last location change of the balloon
        private bool _wasArrowLocationLastLocationChange = false;

        #endregion

        #region Properties

        [Description("Defines the direction in which the Balloon points."), DefaultValue(ArrowSide.Left)]
        public ArrowSide ArrowSide
        {
            get { return _arrowSide; }
            // Padding and outline both depend on the side, so both are recomputed on every
            // assignment, even when the value does not change.
            set
            {
                _arrowSide = value;
                SetPadding();
                CreateGraphicsGraph();
            }
        }

        [Description("The Color of the border of the balloon shape.")]
        [Category("Appearance"), DefaultValue("194;194;194")]
        public Color BorderColor { get; set; }

        /// <summary>
        /// When true, every move of the parent runs AdaptArrowSide before the outline is rebuilt.
        /// </summary>
        [Description("If set to true the ArrowSide changes when the Balloon is offscreen.")]
        [Category("Behaviour"), DefaultValue(true)]
        public bool CheckBalloonVisibility { get; set; }

        [Description("The duration of the fade-in animation in milliseconds.")]
        [Category("Appearance"), DefaultValue("200")]
        public int FadingTime { get; set; }

        /// <summary>
        /// A value of zero skips every corner arc in CreateBalloonShape, leaving only straight
        /// lines and square corners.
        /// </summary>
        [Description("The Radius of the Corners of this balloon. Set this to 0 if you don't want round corners.")]
        [Category("Appearance"), DefaultValue("5")]
        public int CornerRadius { get; set; }

        [DefaultValue(typeof(Point), "0,0")]
        public Point ArrowLocation
        {
            // Computes the screen point on the parent edge the arrow sits on, rather than
            // returning the stored setter value; it returns (0,0) when there is no parent or in
            // the designer.
            get
            {
                if (this.Parent == null || this.DesignMode)
                {
                    return new Point(0, 0);
                }

                switch (ArrowSide)
                {
                    case ArrowSide.Left:
                        // Example: a parent 87 pixels high whose client origin is at screen
                        // (100,200) gives (100,243), because 87/2 is 43 in integer division.
                        return Parent.PointToScreen(new Point(0, Parent.Height / 2));
                    case ArrowSide.Right:
                        return Parent.PointToScreen(new Point(Parent.Width, Parent.Height / 2));
                    case ArrowSide.Top:
                        return Parent.PointToScreen(new Point(Parent.Width / 2, 0));
                    case ArrowSide.Bottom:
                        return Parent.PointToScreen(new Point(Parent.Width / 2, Parent.Height));
                    default:
                        // Any side other than the four named falls back to the parent's top-right
                        // corner.
                        return Parent.PointToScreen(new Point(Parent.Width, 0));
                }
            }

            set
            {
                SetArrowLocation(value);
                _arrowLocation = value;
                // Set after SetArrowLocation on purpose: moving the parent raises LocationChanged,
                // whose handler clears this flag, so setting it earlier would be undone at once.
                _wasArrowLocationLastLocationChange = true;
            }
        }

        [Description("The length of the Arrow in pixels"), DefaultValue(10), Category("Appearance")]
        protected int ArrowHeight { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reverses the ArrowLocation getter by moving the parent so its arrow edge point lands on
        /// value; it needs a non-null Parent. Example: Left with value (500,300) and a parent 87
        /// high moves the parent to (500,257). Some offsets use this control's Width, which
        /// ResizeParent keeps equal to the parent's.
        /// </summary>
        private void SetArrowLocation(Point value)
        {
            switch (ArrowSide)
            {
                case ArrowSide.Left:
                    Parent.Location = new Point(value.X, value.Y - Parent.Height / 2);
                    break;
                case ArrowSide.Right:
                    Parent.Location = new Point(value.X - Width, value.Y - Parent.Height / 2);
                    break;
                case ArrowSide.Top:
                    Parent.Location = new Point(value.X - Width / 2, value.Y);
                    break;
                case ArrowSide.Bottom:
                    Parent.Location = new Point(value.X - Width / 2, value.Y - Parent.Height);
                    break;
                default:
                    // Other sides place the parent's top-right corner at value, matching the
                    // getter's fallback.
                    Parent.Location = new Point(value.X - Parent.Width, value.Y);
                    break;
            }
        }

        /// <summary>
        /// Fades the parent in whenever this control becomes visible; the handler is added in
        /// OnLoad and removed in Dispose.
        /// </summary>
        private void BalloonUserControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                AnimateControl.AnimateControl.Animate(Parent, FadingTime, AnimateControl.AnimateControl.AnimationType.FadeIn);
            }
        }

        /// <summary>
        /// Moves the LocationChanged subscription from the old parent to the new one, so only moves
        /// of the current parent rebuild the outline; the new parent also takes this control's back
        /// color and size.
        /// </summary>
        private void BalloonUserControl_ParentChanged(object sender, EventArgs e)
        {
            if (_oldParent != null)
            {
                _oldParent.LocationChanged -= BalloonForm_LocationChanged;
            }

            if (Parent != null)
            {
                Parent.BackColor = BackColor;
                this.ResizeParent();
                Parent.LocationChanged += BalloonForm_LocationChanged;
            }

            _oldParent = Parent;
        }

        /// <summary>
        /// Set CustomControlPadding to have enough space for ArrowHeight in ArrowSide
        /// </summary>
        private void SetPadding()
        {
            Point padding;
            switch (ArrowSide)
            {
                case ArrowSide.Left:
                case ArrowSide.Right:
                    padding = new Point(ArrowHeight, 0);
                    break;
                case ArrowSide.Top:
                case ArrowSide.Bottom:
                    padding = new Point(0, ArrowHeight);
                    break;
                default:
                    padding = new Point(0, 0);
                    break;
            }

            // The arrow axis gets ArrowHeight plus one on both sides, matching CreateBalloonShape,
            // which reserves arrowHeight at both ends. Example: ArrowHeight 10 with Left gives
            // Padding (11,1,11,1).
            Padding = new Padding(padding.X + 1, padding.Y + 1, padding.X + 1, padding.Y + 1);
        }

        private void BalloonForm_LocationChanged(object sender, EventArgs e)
        {
            if (CheckBalloonVisibility)
            {
                AdaptArrowSide();
            }

            CreateGraphicsGraph();
            // Clearing the flag means that once the parent has been moved by anything, a later
            // resize no longer snaps it back to the stored ArrowLocation.
            _wasArrowLocationLastLocationChange = false;
        }

        /// <summary>
        /// Check if the balloon would appear on screen with ArrowSide and change it if it would not.
        /// </summary>
        private void AdaptArrowSide()
        {
            bool isVisible = false;
            // Only Left and Right are checked; Top, Bottom and any other side stay unchanged.
            switch (ArrowSide)
            {
                case ArrowSide.Left:
                    foreach (Screen s in Screen.AllScreens)
                    {
                        // The Left arrow counts as on-screen if the parent's right edge minus the
                        // arrow height lies left of at least one screen's right edge; if no screen
                        // qualifies, the arrow flips to Right.
                        if (Parent.Right - ArrowHeight < s.Bounds.Right)
                        {
                            isVisible = true;
                            break;
                        }
                    }

                    if (!isVisible)
                    {
                        // The ArrowSide setter redoes padding and outline, so the flip takes
                        // effect immediately.
                        ArrowSide = ArrowSide.Right;
                        this.Invalidate();
                    }

                    break;
                case ArrowSide.Right:

                    foreach (Screen s in Screen.AllScreens)
                    {
                        // This is the mirror check against each screen's left edge; if every
                        // screen fails it, the arrow flips to Left.
                        if (Parent.Left + ArrowHeight > s.Bounds.Left)
                        {
                            isVisible = true;
                            break;
                        }
                    }

                    if (!isVisible)
                    {
                        ArrowSide = ArrowSide.Left;
                        this.Invalidate();
                    }

                    break;
            }
        }

        private void ResizeParent()
        {
            if (DesignMode) return;

            if (Parent != null)
            {
                // Keeping the parent the same size as the balloon lets the region built from this
                // control's size fit the parent exactly.
                Parent.Size = this.Size;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs on every size change, because the handler is hooked in InitializeComponent.
        /// </summary>
        private void Balloon_SizeChanged(object sender, EventArgs e)
        {
            CreateGraphicsGraph();
            if (_wasArrowLocationLastLocationChange)
            {
                SetArrowLocation(_arrowLocation);
                // SetArrowLocation moves the parent, which raises LocationChanged and clears the
                // flag, so the flag is set again here to keep re-anchoring on later resizes.
                _wasArrowLocationLastLocationChange = true;
            }
        }

        /// <summary>
        /// CreateGraphicsPath: Creates a graphicspath for the balloon
        /// </summary>
        public void CreateGraphicsGraph()
        {
            this._graphicsPath = CreateBalloonShape(this.Width, this.Height, this.CornerRadius, this.ArrowHeight, this.ArrowSide);

            if (Parent != null && !DesignMode)
            {
                // Both properties receive the same Region, so everything outside the balloon
                // outline is cut from this control and its parent; this is skipped in the designer
                // and when there is no parent.
                Parent.Region = Region = new Region(this._graphicsPath);
            }

            ResizeParent();

            Invalidate();
        }

        private GraphicsPath CreateBalloonShape(int width, int height, int cornerRadius, int arrowHeight, ArrowSide ArrowSide)
        {
            int diameter = cornerRadius * 2;
            Size arcSize = new Size(diameter, diameter);
            Size newSize;
            Point offset;

            // The arrow needs arrowHeight of room at both ends of its axis, so the body shrinks by
            // twice that and is shifted by offset. Example: width 268 and arrowHeight 10 with Left
            // or Right give a body 248 wide starting at x 10.
            switch (ArrowSide)
            {
                case ArrowSide.Left:
                case ArrowSide.Right:
                    offset = new Point(arrowHeight, 0);
                    newSize = new Size(width - 2 * arrowHeight, height);
                    break;
                case ArrowSide.Top:
                case ArrowSide.Bottom:
                    offset = new Point(0, arrowHeight);
                    newSize = new Size(width, height - 2 * arrowHeight);
                    break;
                default:
                    offset = new Point(0, 0);
                    newSize = new Size(width, height);
                    break;
            }

            // The figure runs clockwise from the top-left corner; within a figure, GDI+ joins each
            // added arc or line to the previous end point, so segments only need to be added in
            // order.
            GraphicsPath result = new GraphicsPath();
            result.StartFigure();

            // Top Left corner
            if (cornerRadius > 0)
            {
                Point NewLocation = new Point(0, 0);
                NewLocation.Offset(offset);
                // Each arc uses a square of side 2×cornerRadius; a start angle of 180 with a sweep
                // of 90 traces the top-left quarter.
                result.AddArc(new Rectangle(NewLocation, arcSize), 180, 90);
            }

            // Top Side
            List<Point> listOfPoints;
            if (ArrowSide == ArrowSide.Top)
            {
                // The arrow base spans 0.66×arrowHeight on each side of the middle, and the tip
                // sits arrowHeight above the edge, which becomes y 0 after the offset. Example:
                // body width 268 and arrowHeight 10 give a base from x 127 to 140 and the tip at
                // (134,0).
                listOfPoints = new List<Point>
                {
                    new Point(cornerRadius, 0), 
                    new Point((int) (newSize.Width/2f - arrowHeight*0.66f), 0),
                    new Point(newSize.Width/2, -arrowHeight),
                    new Point((int) (newSize.Width/2f + arrowHeight*0.66f), 0),
                    new Point(newSize.Width - cornerRadius, 0)
                };
                AddPointsToPath(result, listOfPoints, offset);
            }
            else
            {
                listOfPoints = new List<Point>
                {
                    new Point(cornerRadius, 0), 
                    new Point(newSize.Width - cornerRadius, 0)
                };
                AddPointsToPath(result, listOfPoints, offset);
            }

            // Top Right
            if (cornerRadius > 0)
            {
                // The -1 places the right-hand arcs one pixel inside the body width.
                Point NewLocation = new Point(newSize.Width - diameter - 1, 0);
                NewLocation.Offset(offset);
                result.AddArc(new Rectangle(NewLocation, arcSize), 270, 90);
            }

            // Right Side
            if (ArrowSide == ArrowSide.Right)
            {
                // The tip's x, newSize.Width + arrowHeight, becomes the full width after the
                // offset; its y uses height/2 - 2, and the base points are also raised 2 pixels.
                // Example: width 268, height 87 and arrowHeight 10 put the tip at (268,41).
                listOfPoints = new List<Point>
                {
                    new Point(newSize.Width, cornerRadius), 
                    new Point(newSize.Width, (int) (newSize.Height/2f - arrowHeight*0.66f - 2)),
                    new Point(newSize.Width + arrowHeight, height/2 - 2),
                    new Point(newSize.Width, (int) (newSize.Height/2f + arrowHeight*0.66f - 2)),
                    new Point(newSize.Width, newSize.Height - cornerRadius)
                };
                List<Point> startArrowPoints = listOfPoints;
                AddPointsToPath(result, startArrowPoints, offset);
            }
            else
            {
                listOfPoints = new List<Point>
                {
                    new Point(newSize.Width, cornerRadius), 
                    new Point(newSize.Width, newSize.Height - cornerRadius)
                };
                AddPointsToPath(result, listOfPoints, offset);
            }

            // Bottom Right
            if (cornerRadius > 0)
            {
                Point NewLocation = new Point(newSize.Width - diameter - 1, newSize.Height - diameter - 1);
                NewLocation.Offset(offset);
                result.AddArc(new Rectangle(NewLocation, arcSize), 0, 90);
            }

            // Bottom Side
            if (ArrowSide == ArrowSide.Bottom)
            {
                // Points run right to left to keep the clockwise order, with the tip arrowHeight
                // below the body.
                listOfPoints = new List<Point>
                {
                    new Point(newSize.Width - cornerRadius, newSize.Height), 
                    new Point((int) (newSize.Width/2f + arrowHeight*0.66f), newSize.Height),
                    new Point(newSize.Width/2, newSize.Height + arrowHeight),
                    new Point((int) (newSize.Width/2f - arrowHeight*0.66f), newSize.Height),
                    new Point(cornerRadius, newSize.Height)
                };
                List<Point> startArrowPoints = listOfPoints;
                AddPointsToPath(result, startArrowPoints, offset);
            }
            else
            {
                listOfPoints = new List<Point>
                {
                    new Point(newSize.Width - cornerRadius, newSize.Height), 
                    new Point(cornerRadius, newSize.Height)
                };
                AddPointsToPath(result, listOfPoints, offset);
            }

            // Bottom Left
            if (cornerRadius > 0)
            {
                Point NewLocation = new Point(0, newSize.Height - diameter - 1);
                NewLocation.Offset(offset);
                result.AddArc(new Rectangle(NewLocation, arcSize), 90, 90);
            }

            // Left side
            if (ArrowSide == ArrowSide.Left)
            {
                // Drawn directly in control coordinates instead of through AddPointsToPath: with
                // offset (arrowHeight,0), x arrowHeight is the body's left edge and x 0 is the
                // tip. The lines run bottom to top. Example: height 87 and arrowHeight 10 give the
                // tip at (0,41) and a base from y 34.4 to 47.6.
                result.AddLine(arrowHeight, height - cornerRadius, arrowHeight, height / 2 - 2 + arrowHeight * 0.66f);
                result.AddLine(arrowHeight, height / 2 - 2 + arrowHeight * 0.66f, 0, height / 2 - 2);
                result.AddLine(0, height / 2 - 2, arrowHeight, height / 2 - arrowHeight * 0.66f - 2);
                result.AddLine(arrowHeight, height / 2 - arrowHeight * 0.66f - 2, arrowHeight, cornerRadius);
            }
            else
            {
                listOfPoints = new List<Point>
                {
                    new Point(0, newSize.Height - cornerRadius), 
                    new Point(0, cornerRadius)
                };
                AddPointsToPath(result, listOfPoints, offset);
            }

            // Closing the figure joins the last point back to the start of the top-left arc.
            result.CloseFigure();

            return result;
        }

        /// <summary>
        /// Shifts each point by offset in place, copying, offsetting and writing back each one
        /// because Point is a struct, so the caller's list is changed. It then adds a line between
        /// each consecutive pair, so n points give n-1 lines.
        /// </summary>
        private void AddPointsToPath(GraphicsPath path, List<Point> listOfPoints, Point offset)
        {
            int i;
            Point tempPoint;

            for (i = 0; i < listOfPoints.Count; i++)
            {
                tempPoint = listOfPoints[i];
                tempPoint.Offset(offset);
                listOfPoints[i] = tempPoint;
            }

            for (i = 0; i < listOfPoints.Count - 1; i++)
            {
                path.AddLine(listOfPoints[i], listOfPoints[i + 1]);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Builds the outline on first paint if nothing has built it yet.
            if (_graphicsPath == null)
            {
                CreateGraphicsGraph();
            }

            // A 2-pixel pen in BorderColor strokes the same path that clips the control.
            using (Pen Pen = new Pen(BorderColor, 2))
            {
                e.Graphics.DrawPath(Pen, _graphicsPath);
            }
        }

        /// <summary>
        /// Hook with no body, for subclasses to refresh what they show from a text value.
        /// </summary>
        public virtual void UpdateContent(string Text)
        {
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Sets the base look and size and hooks SizeChanged, so each size change rebuilds the
        /// outline through Balloon_SizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.ForeColor = System.Drawing.SystemColors.InfoText;
            this.Name = "BalloonUserControl";
            this.Size = new System.Drawing.Size(268, 87);

            this.SizeChanged += this.Balloon_SizeChanged;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the shared path, removes the VisibleChanged handler added in OnLoad, and
        /// disposes the designer container before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _graphicsPath.Dispose();

                VisibleChanged -= BalloonUserControl_VisibleChanged;

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
