/*
 * Zooms a viewer out by dividing by 1.25, never going below 0.1, and remembers the result for
 * display as a percentage.
 */
using System;
using Lannetra.Components.MultiImageViewer.Internal;

namespace Lannetra.Components.MultiImageViewer
{
    internal class ZoomOut : IZoom
    {
        private float _factor;

        public bool ApplyZoom(ImageViewerControl imageViewerControl)
        {
            // For example, a zoom of 0.12 divided by 1.25 gives 0.096, so it is set to 0.1. A zoom
            // of 1 becomes 0.8.
            if (imageViewerControl.Zoom/1.25f <= 0.1f)
            {
                imageViewerControl.Zoom = 0.1f;
            }
            else
            {
                imageViewerControl.Zoom /= 1.25f;
            }
            // The stored factor is the control's zoom after the change. Until ApplyZoom runs,
            // ToString shows "0%".
            _factor = imageViewerControl.Zoom;
            return true;
        }

        public override string ToString()
        {
            var pc = Convert.ToInt32(_factor*100);
            return string.Format(@"{0}%", pc);
        }
    }
}
