using System;
using System.Collections.Generic;
using System.Linq;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Event args signaled after the last currently running installation has completed.
    /// </summary>
    public class AfterLastInstallationEventArgs : EventArgs
    {
        #region Deklarationen

        private readonly string[] _openApplications;
        #endregion Deklarationen

        #region Properties

        /// <summary>
        /// Names of the open applications
        /// </summary>
        public string[] OpenApplications
        {
            get { return _openApplications; }
        }
        #endregion Properties

        #region Konstruktoren und Init

        /// <summary>
        /// Konstuktor
        /// </summary> 
        public AfterLastInstallationEventArgs(IEnumerable<string> openApplications)
        {
            _openApplications = openApplications.ToArray();
        }

        #endregion Konstruktoren und Init
    }
}
