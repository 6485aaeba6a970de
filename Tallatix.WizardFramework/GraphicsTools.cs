// Own code: the product's drawing helper for rounded panels, written from its caller (123's RoundedCorner).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Tallatix.WizardFramework
{
    public static class GraphicsTools
    {
        /// <summary>
        /// The outline of a rectangle whose corners are rounded with the given diameters (0: a square corner),
        /// clockwise from the top left.
        /// </summary>
        public static GraphicsPath RoundGraphicsPathByRect(Rectangle rect, int topLeft, int topRight, int bottomRight, int bottomLeft)
        {
            GraphicsPath path = new GraphicsPath();
            Corner(path, rect.X, rect.Y, topLeft, 180);
            Corner(path, rect.Right - topRight, rect.Y, topRight, 270);
            Corner(path, rect.Right - bottomRight, rect.Bottom - bottomRight, bottomRight, 0);
            Corner(path, rect.X, rect.Bottom - bottomLeft, bottomLeft, 90);
            path.CloseFigure();
            return path;
        }

        private static void Corner(GraphicsPath path, int x, int y, int diameter, float startAngle)
        {
            if (diameter > 0)
            {
                path.AddArc(x, y, diameter, diameter, startAngle, 90);
            }
            else
            {
                path.AddLine(x, y, x, y);
            }
        }
    }
}
