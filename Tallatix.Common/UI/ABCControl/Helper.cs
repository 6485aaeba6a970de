using System.Drawing;
using System.Drawing.Drawing2D;

namespace Tallatix.Common.UI.ABCControl
{
    /// <summary>
    /// Drawing helpers of the selector buttons.
    /// </summary>
    internal static class Helper
    {
        /// <summary>
        /// Adds a closed figure with all four corners rounded by radius to path.
        /// </summary>
        internal static void CreateRoundedCornersPath(Rectangle rect, int radius, GraphicsPath path)
        {
            int diameter = radius;
            if (diameter <= 0)
            {
                path.AddRectangle(rect);
                return;
            }

            path.StartFigure();
            path.AddArc(rect.Left, rect.Top, diameter, diameter, 180, 90);
            path.AddArc(rect.Right - diameter - 1, rect.Top, diameter, diameter, 270, 90);
            path.AddArc(rect.Right - diameter - 1, rect.Bottom - diameter - 1, diameter, diameter, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - diameter - 1, diameter, diameter, 90, 90);
            path.CloseFigure();
        }
    }
}
