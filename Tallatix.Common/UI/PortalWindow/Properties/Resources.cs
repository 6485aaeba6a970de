// Own code: the resources of this part (the advice window's title, the portal buttons' background pieces).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Tallatix.Common.UI.PortalWindow.Properties
{
    internal static class Resources
    {
        internal static string OfflineSearchAdviceTitle { get { return "Offline suchen?"; } }

        internal static Bitmap PortalButtonBackgroundLeft { get { return Piece(4); } }

        internal static Bitmap PortalButtonBackgroundRight { get { return Piece(4); } }

        internal static Bitmap PortalButtonBackgroundCenter { get { return Piece(16); } }

        /// <summary>
        /// A piece of the highlighted button's background: a vertical blue gradient 32 pixels high.
        /// </summary>
        private static Bitmap Piece(int width)
        {
            Bitmap bitmap = new Bitmap(width, 32);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, width, 32), Color.FromArgb(90, 140, 200), Color.FromArgb(30, 80, 150), LinearGradientMode.Vertical))
            {
                graphics.FillRectangle(brush, 0, 0, width, 32);
            }
            return bitmap;
        }
    }
}
