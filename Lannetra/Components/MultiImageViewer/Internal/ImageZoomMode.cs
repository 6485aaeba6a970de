/*
 * Base for zoom strategies that turn a panel and an image into a scale factor; the helper divides
 * as double and narrows the result to float.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal abstract class ImageZoomMode
    {
        public abstract float GetZoomFactor(Control panel, Image image);

        protected float CalculateZoomFactor(int value1, int value2)
        {
            return Convert.ToSingle(Convert.ToDouble(value1) / Convert.ToDouble(value2));
        }
    }
}
