/*
 * Holds where an LDC file comes from and where it lives: its remote URL, local file path, backup
 * path, name, local URL and online registration file. The constructor stores every value as given,
 * and each one is exposed through a read-only property. Nothing is validated or read from the file
 * itself here.
 */
using Valvavel.Core.Diagnostics.Logging;
using System.IO;

namespace Tallatix.InternetUpdate.BL
{
    public class LDCDownloadItem
    {

        #region Deklarationen

        /// <summary>
        /// Assigned once in the constructor and never changed afterwards.
        /// </summary>
        private readonly string _url, _ldcFilename, _name, _localurl;
        private readonly string _ldcBackupPath;
        private readonly string _onlineRegFile;
        #endregion Deklarationen

        #region Properties

        /// <summary>
        /// LDC Backup path
        /// </summary>
        public string LDCBackupPath
        {
            get
            {
                return _ldcBackupPath;
            }
        }

        /// <summary>
        /// Path of Onlinereg file.
        /// </summary>
        public string OnlineRegFile
        {
            get { return _onlineRegFile; }
        }

        #endregion Properties

        #region Konstruktoren und Init

        /// <summary>
        /// Konstuktor
        /// </summary> 
        public LDCDownloadItem(string url, string ldcFilename, string ldcBackupPath, string name, string localurl, string onlineRegFile)
        {
            var logger = LogManager.GetCurrentClassLogger();
            // Logs all six constructor arguments at debug level before they are stored, so the
            // inputs of each item can be traced in the log.
            logger.Debug("P:url:{0} ; P:ldcFilename:{1} ; P:ldcBackupPath:{2} ; P:name:{3} ; P:localurl:{4} ; P:onlineRegFile:{5} ", url, ldcFilename, ldcBackupPath, name, localurl, onlineRegFile);
            new System.IO.FileInfo(ldcFilename);

            _url = url;
            _ldcFilename = ldcFilename;
            _name = name;
            _localurl = localurl;
            _ldcBackupPath = ldcBackupPath;
            _onlineRegFile = onlineRegFile;
        }
        #endregion Konstruktoren und Init


        #region Properties
        /// <summary>
        /// Der Ort am dem sich die Aktualisierung im Internet befindet.
        /// </summary>
        public string Url
        {
            get
            {
                return _url;
            }
        }

        /// <summary>
        /// The ldc filename
        /// </summary>
        public string LDCFilename
        {
            get
            {
                return _ldcFilename;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string LocalUrl
        {
            get
            {
                return _localurl;
            }
        }

        /// <summary>
        /// True when a local URL is present, and false for an empty string. The local URL must not
        /// be null, since its Length is read directly.
        /// </summary>
        public bool IsProItem
        {
            get
            {
                return (_localurl.Length > 0);
            }
        }
        #endregion Properties

    }
}
