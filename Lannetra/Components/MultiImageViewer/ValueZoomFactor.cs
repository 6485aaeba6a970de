/*
 * Applies a fixed zoom factor to a viewer, kept within 0.1 to 4, and shows that factor as a
 * percentage.
 */
using System;
using Lannetra.Components.MultiImageViewer.Internal;

namespace Lannetra.Components.MultiImageViewer
{
    public class ValueZoomFactor : IZoom
    {
        private float _factor;

        public ValueZoomFactor(float factor)
        {
            _factor = factor;
        }

        public double Factor
        {
            get { return _factor; }
        }

        public bool ApplyZoom(ImageViewerControl imageViewerControl)
        {
            // The clamp overwrites the stored factor, so a factor of 6 later shows as 400% rather
            // than 600%.
            if (_factor <= 0.1f)
            {
                _factor = 0.1f;
            }
            else if (_factor >= 4f)
            {
                _factor = 4f;
            }
            imageViewerControl.Zoom = _factor;
            return true;
        }

        public override string ToString()
        {
            // The percent value is rounded to an int: a factor of 1.25 shows as "125%".
            var pc = Convert.ToInt32(_factor * 100);
            return string.Format(@"{0}%", pc);
        }
    }
}
