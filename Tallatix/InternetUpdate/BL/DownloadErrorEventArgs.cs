using System;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Fällt ein Event vom Typ DownloadErrorEventArgs aus, so sind nachfolgend beschriebene Informationen verfügbar.
    /// </summary> 
    public class DownloadErrorEventArgs : EventArgs
    {
        #region Deklarationen

        private readonly string _ErrorText;
        private IDownloadItem _item;
        #endregion Deklarationen

        #region Properties

        /// <summary>
        /// ReadOnly-Eigenschaft, gibt das ursächliche DownloadItem zurück.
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
        public DownloadErrorEventArgs(IDownloadItem item, string errorText)
        {
            _item = item;
            _ErrorText = errorText;
        }

        #endregion Konstruktoren und Init

        #region Properties

        /// <summary>
        /// Returns information about what caused the error.
        /// </summary> 
        public string ErrorText
        {
            get { return _ErrorText; }
        }

        #endregion Properties
    }
}
