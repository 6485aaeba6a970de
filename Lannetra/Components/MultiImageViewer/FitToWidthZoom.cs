using Lannetra.Components.MultiImageViewer.Internal;

namespace Lannetra.Components.MultiImageViewer
{
    /// <summary>
    /// Zoom factor which shows the whole image or documents width
    /// </summary>
    public class FitToWidthZoom : IZoom
    {
        /// <summary>
        /// Apply the zoom factor to the <see cref="ImageViewerControl" />
        /// </summary>
        /// <param name="imageViewerControl" />The <see cref="ImageViewerControl" />
        /// <returns />true, if the zoom has been applied
        public bool ApplyZoom(ImageViewerControl imageViewerControl)
        {
            // Always returns true, since whether the fit succeeded is not checked here.
            imageViewerControl.ZoomToWidth();
            return true;
        }
        /// <summary>
        /// The text is shown to users as the label of this zoom mode in a selector, so it stays in
        /// German.
        /// </summary>
        public override string ToString()
        {
            return "Fensterbreite";
        }
    }
}
