/*
 * Two loaders store either a stream or a file path and pass it to the viewer control's LoadFile
 * overload only when LoadTo is called, so loading can wait until a control exists.
 */
using System.IO;
using Lannetra.Components.MultiImageViewer.Internal;

namespace Lannetra.Components.MultiImageViewer
{
    internal class StreamLoader : IFileLoader
    {
        private readonly Stream _stream;

        public StreamLoader(Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// The stream is passed on as it is; LoadTo neither rewinds nor disposes it.
        /// </summary>
        public void LoadTo(ImageViewerControl imageViewerControl)
        {
            imageViewerControl.LoadFile(_stream);
        }
    }

    internal class PathLoader : IFileLoader
    {
        private readonly string _path;

        public PathLoader(string path)
        {
            _path = path;
        }

        public void LoadTo(ImageViewerControl imageViewerControl)
        {
            imageViewerControl.LoadFile(_path);
        }
    }
}
