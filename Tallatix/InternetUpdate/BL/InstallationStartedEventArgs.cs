using System;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Event args signaled when the installation of an item is started. 
    /// </summary>
    public class InstallationStartedEventArgs : EventArgs
    {
        #region Deklarationen

        private IDownloadItem _item;
        #endregion Deklarationen

        #region Properties

        /// <summary>
        /// Properties
        /// </summary>
        public IDownloadItem Item
        {
            get { return _item; }
        }
        #endregion Properties

        #region Konstruktoren und Init

        /// <summary>
        /// Konstuktor
        /// </summary> 
        public InstallationStartedEventArgs(IDownloadItem item)
        {
            _item = item;
        }

        #endregion Konstruktoren und Init
    }
}
