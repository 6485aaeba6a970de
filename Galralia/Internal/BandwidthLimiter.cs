/*
 * Holds two process-wide rate settings, for upload and download, each starting at 5 × 1024 × 1024
 * = 5,242,880; the setters store any value unchecked.
 */
namespace Galralia.Internal
{
    using Galralia.Tallatix;

    public class BandwidthLimiter
    {
        static int _uploadBPS = 5 * 1024 * 1024;
        static int _downloadBPS = 5 * 1024 * 1024;

        public static int UploadBPS {
            get { return _uploadBPS; }
            set { _uploadBPS = value; }
        }

        public static int DownloadBPS {
            get { return _downloadBPS; }
            set { _downloadBPS = value; }
        }
    }
}
