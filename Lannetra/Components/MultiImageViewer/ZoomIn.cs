/*
 * Zooms a viewer in by one step of 25% and remembers the resulting zoom so it can be shown as a
 * percentage.
 */
using System;
using Lannetra.Components.MultiImageViewer.Internal;

namespace Lannetra.Components.MultiImageViewer
{
    internal class ZoomIn : IZoom
    {
        private float _factor;

        public bool ApplyZoom(ImageViewerControl imageViewerControl)
        {
            try
            {
                // For example, a zoom of 3.5 would become 4.375, so it is set to exactly 4. A zoom
                // of 2 becomes 2.5.
                if (imageViewerControl.Zoom*1.25f >= 4f)
                {
                    imageViewerControl.Zoom = 4f;
                }
                else
                {
                    imageViewerControl.Zoom *= 1.25f;
                }
                // The value is read back from the control, so the text shows whatever zoom the
                // control holds after the change.
                _factor = imageViewerControl.Zoom;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the control is written to the console and reported as false
                // instead of being thrown.
                Console.WriteLine(ex);
                return false;
            }
        }

        public override string ToString()
        {
            // Before ApplyZoom has run, the factor is 0, so this shows "0%".
            var pc = Convert.ToInt32(_factor*100);
            return string.Format(@"{0}%", pc);
        }
    }
}
