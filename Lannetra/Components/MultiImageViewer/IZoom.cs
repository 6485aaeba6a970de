using Lannetra.Components.MultiImageViewer.Internal;

namespace Lannetra.Components.MultiImageViewer
{
    /// <summary>
    /// A zoom step or mode the viewer host applies to the shown document.
    /// </summary>
    public interface IZoom
    {
        /// <summary>
        /// true, if the zoom has been applied
        /// </summary>
        bool ApplyZoom(ImageViewerControl imageViewerControl);
    }

    /// <summary>
    /// Where a document comes from: a path or a stream.
    /// </summary>
    internal interface IFileLoader
    {
        void LoadTo(ImageViewerControl imageViewerControl);
    }
}
