using System;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Fällt ein Event vom Typ DownloadCompleteEventArgs aus, so sind nachfolgend beschriebene Informationen verfügbar.
    /// </summary> 
    public class DownloadCompleteEventArgs : EventArgs
    {
        #region Deklarationen

        private readonly IDownloadItem _downloadItem;
        #endregion Deklarationen

        #region Properties

        /// <summary>
        /// Das betreffende DownloadItem.
        /// </summary> 
        public IDownloadItem DownloadItem
        {
            get
            {
                return _downloadItem;
            }
        }

        #endregion Properties

        #region Konstruktoren und Init

        /// <summary>
        /// Konstuktor
        /// </summary> 
        public DownloadCompleteEventArgs(IDownloadItem downloadItem)
        {
            _downloadItem = downloadItem;
        }

        #endregion Konstruktoren und Init
    }
}
