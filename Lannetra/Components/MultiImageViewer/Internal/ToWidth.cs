/*
 * Zoom mode that scales the image so its width equals the panel width, whatever its height.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal class ToWidth : ImageZoomMode
    {
        public override float GetZoomFactor(Control panel, Image image)
        {
            return CalculateZoomFactor(panel.Width, image.Width);
        }
    }
}
