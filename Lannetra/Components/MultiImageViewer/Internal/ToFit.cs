/*
 * Zoom mode that fits the whole image into the panel by comparing the panel's aspect ratio with
 * the image's.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal class ToFit : ImageZoomMode
    {
        public override float GetZoomFactor(Control panel, Image image)
        {
            var panelRatio = Convert.ToSingle(Convert.ToDouble(panel.Width)/Convert.ToDouble(panel.Height));
            var imageRatio = Convert.ToSingle(Convert.ToDouble(image.Width)/Convert.ToDouble(image.Height));

            // If the panel is relatively narrower or equal, width limits; panel 400x400 with image
            // 800x400 gives ratios 1 and 2, so the factor is 400/800 = 0.5.
            return !(panelRatio > imageRatio)
                       ? CalculateZoomFactor(panel.Width, image.Width)
                       : CalculateZoomFactor(panel.Height, image.Height);
        }
    }
}
