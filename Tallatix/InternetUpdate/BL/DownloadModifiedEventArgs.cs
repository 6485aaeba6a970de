using System;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Fällt ein Event vom Typ DownloadModifiedEventArgs aus, so sind nachfolgend beschriebene Informationen verfügbar.
    /// </summary> 
    public class DownloadModifiedEventArgs : EventArgs
    {
        #region Deklarationen

        private readonly IDownloadItem _item;
        private readonly int _percentTransferred;

        #endregion Deklarationen

        #region Properties

        /// <summary>
        /// Der Downloadfortschritt des DownloadItems in Prozent.
        /// </summary> 
        public int PercentTransferred
        {
            get
            {
                return _percentTransferred;
            }
        }

        /// <summary>
        /// Das betreffende DownloadItem.
        /// </summary>
        public IDownloadItem DownloadItem
        {
            get
            {
                return _item;
            }
        }

        #endregion Properties

        #region Konstruktoren und Init

        /// <summary>
        /// Konstuktor
        /// </summary> 
        public DownloadModifiedEventArgs(IDownloadItem item, int percentageTransferred)
        {
            _item = item;
            _percentTransferred = percentageTransferred;
        }

        #endregion Konstruktoren und Init
    }
}
