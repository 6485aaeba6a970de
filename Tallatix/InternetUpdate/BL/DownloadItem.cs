using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Tallatix.InternetUpdate.BL;
using Tallatix.InternetUpdate.BL.Configuration;

namespace Tallatix.InternetUpdate.BL
{
    public class DownloadItem : IDownloadItem
    {
        #region deklarationen

        private volatile CancelMode _cancel;
        private readonly DateTime _dateBuild;
        private readonly Guid _msiProductCode;
        private readonly Guid _wixBundleCode;

        public CancelMode Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        public string ErrorText { get; set; }


        public string GetStringValue(string name)
        {
            var content = PelraVio.General.IniFile.GetValue(LDCFilename, Section, name);
            return content;
        }

        /// <summary>
        /// Gets the time interval (in MS) between connection tries.
        /// </summary>
        public IList<int> TryDelayMS { get; set; }
        /// <summary>
        /// Gets the server source of download item.
        /// </summary>
        public ServerSource ServerSource { get; private set; }
        #endregion deklarationen

        #region Properties

        public int DateVer { get; set; }
        
        public string OnlineRegFile { get; private set; }

        /// <summary>
        /// Name der Sektion in der LDC-Datei, in der die Aktualisierung beschrieben ist.
        /// </summary>
        public string Section { get; private set; }

        /// <summary>
        /// Den Namen der Anwendungen, die vor der Installation beendet werden sollen.
        /// Mehrere Anwendungen durch Semikolon getrennt.
        /// </summary>
        public string CloseApp
        {
            get
            {
                var pAC = new PelraVio.General.IniFile(LDCFilename);
                return pAC.GetValue(Section, "close");
            }
        }

        /// <summary>
        /// Kompletter Name der herunter zu ladenen Aktualisierung inkl. Dateiendung.
        /// </summary>
        public string FullName
        {
            get
            {
                return Path.Combine(DownloadPath, Filename);
            }
        }

        /// <summary>
        /// Pfad, in den das Update geladen werden soll.
        /// </summary>
        public string DownloadPath { get; private set; }

                
        /// <summary>
        /// Der Ort, an dem sich das Update befindet im Internet.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Name der INI-Datei, in der das Update gelistet ist.
        /// </summary>
        public string LDCFilename { get; private set; }

        /// <summary>
        /// Der Name der Update-Datei.
        /// </summary>
        public string Filename { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public string Product { get; private set; }
                
        public string LocalUrl { get; private set; }
                
        public int Size { get; private set; }

        public DOWNLOAD_ITEM_STATE State { get; private set; }

        /// <summary>
        /// Name der INFO-HTML-Datei.
        /// </summary>
        public string InfoFile { get; private set; }

        /// <summary>
        /// The Uniq ID.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        public static string GetUniqID(string section, string product)
        {
            return (section + "(" + product + ")");
        }

        public string UniqID
        {
            get { return GetUniqID(Section, Product); }
        }

        /// <summary>
        /// Gets the version of the DownloadItem.
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// The MSI Product Code of the Installation that should be installed.
        /// </summary>
        public Guid MSIProductCode
        {
            get { return _msiProductCode; }
        }

        /// <summary>
        /// The Wix Bundle Code of the Installation that should be installed.
        /// </summary>
        public Guid WixBundleCode
        {
            get { return _wixBundleCode; }
        }

        /// <summary>
        /// WIXBundleCode or MSICode
        /// </summary>
        public Guid WixBundleOrMSIProductCode
        {
            get { return WixBundleCode != Guid.Empty ? _wixBundleCode : _msiProductCode; }
        }
        /// <summary>
        /// True iff MSIProductCode or WIXBundleCode is given
        /// </summary>
        public bool IsAthosUpdate
        {
            get { return (MSIProductCode != Guid.Empty || WixBundleCode != Guid.Empty); }
        }

        /// <summary>
        /// Gets a value indicating whether the update is an emergency update or not.
        /// </summary>
        public bool EmergencyUpdate { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the update is blocked or not.
        /// </summary>
        public bool BlockedUpdate
        {
            get { return ((State & DOWNLOAD_ITEM_STATE.STATE_BLOCKED) != 0); }
        }

        /// <summary>
        /// Gets the download method.
        /// </summary>
        public DownloadItemMethod DownloadMethod { get; private set; }
        
        /// <summary>
        /// Gets the build date.
        /// </summary>
        public DateTime BuildDate
        {
            get { return _dateBuild; }
        }

        /// <summary>
        /// Gets the nme of the folder in which the update is unpacked if it is a zip file.
        /// </summary>
        public string UnzipFolder { get; private set; }

        /// <summary>
        /// Gets or sets if confirmation from the installer for an potentially long running
        /// installation was already given or not.
        /// </summary>
        public bool LongRunningInstallationConfirmed { get; set; }

        /// <summary>
        /// Contains the value of WaitForExit in the section of the update.
        /// </summary> 
        public String WaitForExit { get; set; }

        /// <summary>
        /// Contains the target group of this update
        /// </summary> 
        public TargetGroupEnum TargetGroup { get; private set; }

        private TargetGroupEnum LoadTargetGroupFromFile()
        {
            if (!IsAthosUpdate)
                return TargetGroupEnum.All;

            TargetGroupEnum updateTargetGroup;

            if (Enum.TryParse(GetStringValue("TargetGroup"), true, out updateTargetGroup))
                return updateTargetGroup;
            else
                return TargetGroupEnum.All;
        }

        /// <summary>
        /// Gets a value indicating whether the update file is a zip archive.
        /// </summary> 
        public bool IsZip
        {
            get
            {
                if (string.IsNullOrEmpty(Filename))
                    throw new InvalidOperationException("FileName cannot be null");
                var extension = Path.GetExtension(Filename);
                if (string.IsNullOrEmpty(extension))
                    throw new InvalidOperationException("extension cannot be null");

                var ext = extension.ToLower();

                return (ext.EndsWith(".zip") || ext.EndsWith(".lda"));
            }
        }

        private string[] _formats = { "yyyyMMdd" };
        #endregion Properties



        #region Konstruktoren und Init

        /// <summary>
        /// Default-Konstruktor.
        /// </summary>
        public DownloadItem(string section, string url, string fileName, string ldcFilename, string name, string product, string description, DOWNLOAD_ITEM_STATE state, int size, string localurl, string infoFile, string onlineRegFile)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new InvalidOperationException(string.Format("Filename in section cannot be empty: LDC File {0}, Section: {1}", ldcFilename, section));
            
            Section = section;
            LDCFilename = ldcFilename;
            System.IO.FileInfo fi = new System.IO.FileInfo(ldcFilename);
            DownloadPath = fi.DirectoryName + "\\download";
            Version = GetStringValue("Version");
            
            var updateType = GetStringValue("EmergencyUpdate");
            EmergencyUpdate = (updateType == "true");

            RunWhenNotInstalled = GetStringValue("RunWhenNotInstalled") == "true";

            WaitForExit = GetStringValue("WaitForExit");

            var downloadMethod = GetStringValue("DownloadMethod ");
            if (downloadMethod == "InstallationService")
                DownloadMethod = DownloadItemMethod.MethodInstallationService;
            else
                DownloadMethod = DownloadItemMethod.MethodLisaIntegrated;

            if(!DateTime.TryParseExact(GetStringValue("BuildDate"), _formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _dateBuild))
                _dateBuild = DateTime.MaxValue;

            var productcode = GetStringValue("MSIProductCode");
            Guid.TryParse(productcode, out _msiProductCode);

            var wixcode = GetStringValue("WixBundleCode");
            Guid.TryParse(wixcode, out _wixBundleCode);

            TargetGroup = LoadTargetGroupFromFile();
            StartupMode = LoadStartupModeFromFile();
            
            //Den Zielordner getrennt definieren, da dieser von der url abhängt.
            try
            {
                int offset = url.IndexOf("download.example/pub/");
                if (offset != -1)
                {
                    //a basedir outside the upate tool's directory
                    var basedir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tallatix");

                    var relUrl = url.Substring(offset + "download.example/pub/".Length);

                    relUrl = relUrl.Replace('/', '\\');
                    var targetPath = Path.GetFullPath(Path.Combine(basedir, relUrl));
                    var basePath = Path.GetFullPath(basedir).TrimEnd('\\') + "\\";
                    if (targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        DownloadPath = Path.GetDirectoryName(targetPath);
                    }
                }
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(DownloadPath))
                throw new InvalidOperationException("The DownloadPath cannot be empty.");
            
            Url = url;
            Filename = fileName;
            Name = name;
            Description = description;
            Product = product;
            State = state;
            Size = size;
            LocalUrl = localurl;
            InfoFile = infoFile;
            OnlineRegFile = onlineRegFile;
            TryDelayMS = RetryPolicy.GetTryDelayMS(LDCFilename);
            
            string sSource = PelraVio.General.IniFile.GetValue(LDCFilename, Section, "Source");

            this.ServerSource = DownloadManager.GetServerSource(sSource);

            //Der Name der Update-Datei ohne Namenserweiterung.
            var localname = Path.GetFileNameWithoutExtension(Filename);
            //UnzipFolder: nach dem unzip wird der Inhalt der Datei hier abgelegt
            UnzipFolder = Path.Combine(DownloadPath, localname);
        }

        /// <summary>
        /// Container fuer Informationen
        /// </summary> 
        public void SetState(DOWNLOAD_ITEM_STATE state)
        {
            State = state;
        }
        #endregion Konstruktoren und Init

        #region Methoden
        /// <summary>
        /// Returns a string representation of the item.
        /// </summary>
        /// <returns>A string representation of the item.</returns>
        public override string ToString()
        {
            return new StringBuilder()
            .Append("DownloadItem: ")
            .Append("Name =").Append(Name)
                .Append(", MSIProductCode = ").Append(MSIProductCode)
                .Append(", WIXBundleCode = ").Append(WixBundleCode)
                .Append(", LDCFilename = ").Append(LDCFilename)
                .Append(", Section = ").Append(Section)
                .Append(" ,EmergencyUpdate = ").Append(EmergencyUpdate)
                .Append(" ,Product = ").Append(Product)
                .Append(" ,Filename = ").Append(Filename)
                .ToString();
        }

        #endregion Methoden


        StartupMode LoadStartupModeFromFile()
        {
            StartupMode startupMode;
            Enum.TryParse(GetStringValue("StartupMode"), true, out startupMode);
            return startupMode;
        }
        /// <summary>
        /// Kann folgende Werte enthalten: [manual/automatic] Default is manual  
        /// </summary>
        public StartupMode StartupMode { get; private set; }

        /// <summary>
        /// Gibt an, dass ein Produkt gestartet wird, auch wenn es nicht installiert ist.
        /// </summary>
        public bool RunWhenNotInstalled { get; private set; }
    }
}
