/*
 * Draws one filled strip of the validation frame in a chosen color, with any combination of
 * corners rounded. The outline is built as a closed GraphicsPath from the current bounds. It is
 * cached between paints and discarded on every resize, so the next paint rebuilds it at the new
 * size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public class HilightFrame : Control
    {
        /// <summary>
        /// Flag values combine, so one strip can round several corners; All rounds all four.
        /// </summary>
        [Flags]
        public enum RectangleCorners
        {
            None = 0x0,
            TopLeft = 0x1,
            TopRight = 0x2,
            BottomLeft = 0x4,
            BottomRight = 0x8,
            All = TopLeft | TopRight | BottomLeft | BottomRight
        }

        public static readonly Color ColorLexCheckProblem = Color.FromArgb(226, 179, 5); // EIN dunkles gelb
        public static readonly Color ColorLexCheckWarning = Color.FromArgb(86, 135, 184);// Ein helles Blau

        private Color _currentColor;
        private GraphicsPath _path;
        private RectangleCorners _rounded;

        public HilightFrame(RectangleCorners rounded)
        {
            _rounded = rounded;
            // A strip starts in the problem color until CurrentColor is set.
            _currentColor = ColorLexCheckProblem;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_path == null)
                _path = CreatePath(0, 0, Bounds.Width, Bounds.Height, Math.Min(Bounds.Width, Bounds.Height), _rounded);

            e.Graphics.FillPath(new SolidBrush(_currentColor), _path);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Clearing the cached path makes the next OnPaint rebuild it for the new bounds.
            Invalidate();
            _path = null;
        }

        public Color CurrentColor
        {
            get { return _currentColor; }
            // Setting the color does not invalidate the control; the new color appears on the next
            // paint.
            set { _currentColor = value; }
        }

        /// <summary>
        /// Traces the outline clockwise from the top left. Each corner flagged in corners gets a 90
        /// degree arc, and any other corner gets two lines meeting at the square corner. Straight
        /// edges join the radius points between the corners.
        /// </summary>
        private static GraphicsPath CreatePath(int x, int y, int width, int height, int radius, RectangleCorners corners)
        {
            int xRightCorner = x + width;
            int yBottomLine = y + height;

            int xLeftOfRightCorner = xRightCorner - radius;
            int yAboveBottomLine = yBottomLine - radius;

            int xRightOfLeftCorner = x + radius;
            int yBelowTopLine = y + radius;

            // Each corner arc lies in a bounding square with sides twice the radius; cornerX and
            // cornerY place that square flush with the right and bottom edges.
            int cornerXOffset = radius * 2;

            int cornerX = xRightCorner - cornerXOffset;
            int cornerY = yBottomLine - cornerXOffset;

            GraphicsPath path = new GraphicsPath();

            path.StartFigure();

            if ((corners & RectangleCorners.TopLeft) == RectangleCorners.TopLeft)
                path.AddArc(x, y, cornerXOffset, cornerXOffset, 180, 90);
            else
            {
                path.AddLine(x, yBelowTopLine, x, y);
                path.AddLine(x, y, xRightOfLeftCorner, y);
            }
            
            path.AddLine(xRightOfLeftCorner, y, xLeftOfRightCorner, y);

            if ((corners & RectangleCorners.TopRight) == RectangleCorners.TopRight)
                path.AddArc(cornerX, y, cornerXOffset, cornerXOffset, 270, 90);
            else
            {
                path.AddLine(xLeftOfRightCorner, y, xRightCorner, y);
                path.AddLine(xRightCorner, y, xRightCorner, yBelowTopLine);
            }
            
            path.AddLine(xRightCorner, yBelowTopLine, xRightCorner, yAboveBottomLine);

            if ((corners & RectangleCorners.BottomRight) == RectangleCorners.BottomRight)
                path.AddArc(cornerX, cornerY, cornerXOffset, cornerXOffset, 0, 90);
            else
            {
                path.AddLine(xRightCorner, yAboveBottomLine, xRightCorner, yBottomLine);
                path.AddLine(xRightCorner, yBottomLine, xLeftOfRightCorner, yBottomLine);
            }

            path.AddLine(xLeftOfRightCorner, yBottomLine, xRightOfLeftCorner, yBottomLine);

            if ((corners & RectangleCorners.BottomLeft) == RectangleCorners.BottomLeft)
                path.AddArc(x, cornerY, cornerXOffset, cornerXOffset, 90, 90);
            else
            {
                path.AddLine(xRightOfLeftCorner, yBottomLine, x, yBottomLine);
                path.AddLine(x, yBottomLine, x, yAboveBottomLine);
            }
            path.AddLine(x, yAboveBottomLine, x, yBelowTopLine);

            path.CloseFigure();

            return path;
        }
    }
}
