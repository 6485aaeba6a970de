/*
 * Keeps the update mechanism's settings in one XML document that a single shared instance loads
 * from a file under the common application data folder and saves back on request. OpenConfigFile
 * must run first: it recovers a leftover .new file, then loads the file or replaces a missing or
 * malformed one with built-in defaults, so that every typed getter and setter finds a root
 * element. Getters read nodes by XPath and add any missing node, with its default, to the
 * in-memory document. Setters change only memory until WriteXML stamps LastVersion and saves
 * through SecureSave2's temp, new and rename sequence. The instance also creates on demand the web
 * access wrapper and the download manager that callers reach through it.
 */
namespace Tallatix.InternetUpdate.BL.Configuration
{
    using Valvavel.Core.Diagnostics.Logging;
    using Tallatix.Components.LxWebAccess;
    using Tallatix.InternetUpdate.BL.ErrorHandling;
    using Tallatix.InternetUpdate.BL.INet;
    using Tallatix.InternetUpdate.BL.Properties;
    using Tallatix.Lisa.Interfaces;
    using PelraVio.General;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Confignigurations- und Statusberarbeitung des Mechanismus.
    /// </summary>
    public sealed class ConfigManager : IConfigManager
    {
        /// <summary>
        /// maximale Wartezeit, wenn die Installationsroutine auf den Programmabschluss wartet.
        /// </summary>
        private const int waitForExitSecondsDefault = 8 * 3600;

        /// <summary>
        /// Static field initializers run before the static constructor body, so the logger exists
        /// by the time the single instance is built.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger("ConfigManager");
        /// <summary>
        /// Name of the system-wide mutex that IsTallatixSetupRunning probes, read from resources
        /// when the instance is created.
        /// </summary>
        private readonly string SetupMutexName = ResourcesEx.SetupMutexName;
        private bool _brandLess;

        /// <summary>
        /// Set to true only at the end of a successful OpenConfigFile and not reset anywhere in
        /// this class.
        /// </summary>
        private bool _initialized;
        private bool _productUpdateMode;

        /// <summary>
        /// Knoten-Namen "LastNotificationDate"
        /// </summary>
        private const string NodeNameLastPopupDate = "LastNotificationDate";

        /// <summary>
        /// Absolute path of the configuration file, set once in the constructor; the .tmp and .new
        /// files used while saving sit next to it, named with those suffixes appended.
        /// </summary>
        private readonly string _fullConfigFileName;
        /// <summary>
        /// In-memory settings document; it has no root element until OpenConfigFile loads the file
        /// or the defaults, and every Get/Set helper below depends on that root.
        /// </summary>
        private readonly XmlDocument _preferencesXml;
        /// <summary>
        /// German culture created with useUserOverride false, so dates are written and parsed with
        /// the standard de-DE pattern regardless of regional overrides on the machine.
        /// </summary>
        private readonly CultureInfo _exactGermanCulture = new CultureInfo("de-DE", false);

        /// <summary>
        /// Assigned once by the static constructor and handed out through Instance.
        /// </summary>
        private static readonly IConfigManager instance;
        /// <summary>
        /// Null until CreateWebAccess runs; ShowWebConfig and ReleaseWebProxy do nothing while it
        /// is null.
        /// </summary>
        private WebAccess _webAccess;

        /// <summary>
        /// Bei erfolgreich beendetem Optionsformular liefert Ok
        /// (true), ansonsten Cancel (false)
        /// </summary>
        public bool OptionsFormClosedWithOk { get; set; }

        public bool Initialized
        {
            get { return _initialized; }
        }

        public bool IsAutoStart { get; set; }

        public bool BrandLess
        {
            get { return _brandLess; }
            set { _brandLess = value; }
        }

        public bool ProductUpdateMode
        {
            set { _productUpdateMode = value; }
            get
            {
                // Every read of the flag is logged at debug level together with its value.
                logger.Debug(string.Format("Return of: {0} is: {1}",
                    "ProductUpdateMode", _productUpdateMode));
                return _productUpdateMode;
            }
        }

        public bool IsTestMode
        {
            get
            {
               // Only the exact registry string "1" turns test mode on; any other value gives
               // false.
               string testKeyValue = RegUtil.GetRegString("HKLM\\Software\\Tallatix\\Update Manager\\TestMode");
               if (testKeyValue == "1")
               {
                  return true;
               }
               return false;
            }
        }
        /// <summary>
        /// Read only by ReleaseWebProxy, which tells the proxy component to shut down when this is
        /// true.
        /// </summary>
        private bool _forceRelease;

        public string LastVersion
        {
            // Reading a missing node adds it with an empty value to the in-memory document;
            // WriteXML overwrites it with the product version before each save.
            get { return GetStringValue("LastVersion", ""); }
            set { SetStringValue("LastVersion", value); }
        }

        public bool ForceRelease
        {
            get { return _forceRelease; }
            set { _forceRelease = value; }
        }

        public WebAccess WebAccess
        {
            get
            {
                return _webAccess;
            }
        }

        private IInternetAccess _internetAccess;
        public IInternetAccess InternetAccess
        {
            get
            {
                return _internetAccess;
            }
        }

        public void ShowWebConfig(Form parent)
        {
            if (_webAccess != null)
            {
                _webAccess.ShowWebConfig(parent);
            }
        }

        public void ReleaseWebProxy()
        {
            if (_webAccess != null)
            {
                // Both conditions must hold, a created WebAccess and ForceRelease set, or the call
                // does nothing.
                if (ForceRelease)
                {
                    _webAccess.ForceRelease();
                }
            }
        }

        /// <summary>
        /// Klasse ConfigManager ist hier als Ausnahme implementiert.
        /// </summary>
        static ConfigManager()
        {
            // The private constructor only sets the file path and creates an empty document; the
            // file is not read until OpenConfigFile is called.
            instance = new ConfigManager();
        }

        private IDownloadManager _downloadManager;

        /// <summary>
        /// Installationsmanager (saubere Benennung)
        /// </summary>
        public IInstallationManager InstallationManager
        {
            get
            {
                // Returns null until the DownloadManager property has created the download
                // manager.
                if (_downloadManager != null)
                {
                    return _downloadManager.InstallationManager;
                }

                return null;
            }
        }

        /// <summary>
        /// Downloadmanager
        /// </summary>
        public IDownloadManager DownloadManager
        {
            get
            {
                // Created on first access with the IsAutoStart value of that moment, so changing
                // IsAutoStart afterwards does not affect an existing manager.
                if (_downloadManager == null)
                {
                    _downloadManager = CreateDownloadManager();
                }

                return _downloadManager;
            }
        }

        private IDownloadManager CreateDownloadManager()
        {
            return new DownloadManager( IsAutoStart);
        }
        public bool DiagnosticsMode
        {
            get
            {
                // Any nonzero stored integer counts as on; the setter stores 1 or 0, and the
                // change stays in memory until WriteXML.
                return GetIntValue("DiagnosticsMode", 0) != 0;
            }
            set
            {
                SetIntValue("DiagnosticsMode", (value ? 1 : 0));
            }
        }

        /// <summary>
        /// Default Tallatix als Basis Anwendung der DLL.
        /// </summary>
        public string LISA
        {
            get
            {
                try
                {
                    // The AppSettingsReader is built only as a probe; if it or the resource lookup
                    // throws, the constant fallback title is returned.
                    new System.Configuration.AppSettingsReader();
                    return ResourcesEx.ProgramTitle;
                }
                catch (Exception)
                {
                    return "Info Service Assistent";
                }
            }
        }


        public bool IsTallatixSetupRunning
        {
            get
            {
                bool mutexCreated = false;

                // Opens the named mutex without asking for ownership: createdNew is false when a
                // handle of that name already exists, which is reported as a running setup. The
                // handle is disposed at once, so the check holds nothing afterwards.
                using (new Mutex(false, SetupMutexName, out mutexCreated))
                {
                    logger.Info("Got the mutex? {0}", mutexCreated.ToString());
                    return (!mutexCreated);
                }
            }
        }

        /// <summary>
        /// Timeout für Mutexanforderung in Miillisekunden.
        /// Angabe kann aus Registry oder Default genommen werden.
        /// </summary>
        public int MutexTimeout
        {
            // Default 30 * 1000 = 30,000 ms; a missing node is added to the document with this
            // value.
            get { return GetIntValue("MutexTimeout", 30 * 1000); }
        }

        /// <summary>
        /// Abruf der Instanz dieses Konfigurations-Managers
        /// </summary>
        public static IConfigManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// maximale Wartezeit in Sekunden, wenn die Installationsroutine auf den Programmabschluss wartet.
        /// </summary>
        public int WaitForExitSeconds
        {
            // Default is waitForExitSecondsDefault, 8 * 3600 = 28,800 seconds; a missing node is
            // added with that value.
            get { return GetIntValue("WaitForExitSeconds", waitForExitSecondsDefault); }
        }

        /// <summary>
        /// Privater Konstrukter
        /// </summary>
        private ConfigManager()
        {
            // CommonApplicationData combined with the resource sub path, so every user account on
            // the machine resolves the same file.
            string winPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string confFileSubPath = ResourcesEx.ConfigFileSubPath;
            _fullConfigFileName = Path.Combine(winPath, confFileSubPath);

            _preferencesXml = new XmlDocument();
            // With no resolver, loading the file does not fetch external DTDs or entities it
            // references.
            _preferencesXml.XmlResolver = null;
        }

        public bool IsAutoInstall
        {
            get
            {
                // Only InstallMode counts; DownloadMode gives false here although IsAutoDownload
                // returns true for it.
                bool result = UpdateMode == UpdateMode.InstallMode;
                logger.Debug(string.Format("Return of: {0} is: {1}",
                    "IsAutoInstall", result));
                return result;
            }
        }

        public bool IsAutoDownload
        {
            get
            {
                // InstallMode includes downloading, so both modes return true; any other mode
                // returns false.
                bool result = UpdateMode == UpdateMode.InstallMode ||
                    UpdateMode == UpdateMode.DownloadMode;
                logger.Debug(string.Format("Return of: {0} is: {1}",
                    "IsAutoDownload", result));
                return result;
            }
        }

        /// <summary>
        /// Zeige im Auto-Modus immer Fortschrittsanzeige und Dialoge
        /// </summary>
        public bool IsAlwaysShowProgressNotification
        {
            get
            {
                try
                {
                    // A missing node is stored as "1", so notifications default to on; any stored
                    // value other than "1" means off.
                    return GetStringValue("AlwaysShowProgressNotification", "1") == "1";
                }
                catch (ArgumentException argumentException)
                {
                    // On a read failure the node is reset to "1" in memory and true is returned,
                    // so errors fall back to showing progress.
                    string logMsg = "Fehler beim Lesen von Konfigurationsdatei"
                        + FullConfigFileName + ", Knoten: " + "AlwaysShowProgressNotification" +
                        ", " + argumentException.ParamName + ", " + argumentException.Message;

                    logger.Warn(logMsg);

                    // Reset Val
                    SetStringValue("AlwaysShowProgressNotification", "1");
                    return true;
                }
                catch (Exception)
                {
                    //Initialize to a Default Value 
                    SetStringValue("AlwaysShowProgressNotification", "1");
                    return true;
                }
            }
            set
            {
                // The setter saves to disk at once through WriteXML; exceptions from the write are
                // swallowed, and the in-memory value stays changed either way.
                SetStringValue("AlwaysShowProgressNotification", (value ? "1" : "0"));
                try
                {
                    WriteXML();
                }
                catch (Exception)
                {
                }
            }
        }


        public UpdateMode UpdateMode
        {
            get
            {
                string nodeValue;
                UpdateMode parsedValue;

                try
                {
                    // A missing node is created with the name "InstallMode" and parsed as that.
                    nodeValue = GetStringValue("UpdateMode", UpdateMode.InstallMode.ToString());
                    // Enum.Parse is case-sensitive and throws ArgumentException for a name not in
                    // UpdateMode, for example a hand-edited "installmode"; that case is logged and
                    // reset to InstallMode in memory.
                    parsedValue = (UpdateMode)Enum.Parse(typeof(UpdateMode), nodeValue);
                }
                catch (ArgumentException argumentException)
                {
                    string logMsg = "Fehler beim Lesen von Konfigurationsdatei"
                        + FullConfigFileName + ", Knoten: " + "UpdateMode" +
                        ", " + argumentException.ParamName + ", " + argumentException.Message;

                    logger.Warn(logMsg);

                    // Reset Val
                    SetStringValue("UpdateMode", UpdateMode.InstallMode.ToString());
                    parsedValue = UpdateMode.InstallMode;
                }
                catch (Exception)
                {
                    // Force rewrite of value in case of error (including keyNotFound)
                    SetStringValue("UpdateMode", UpdateMode.InstallMode.ToString());
                    // Any other failure also rewrites the node with InstallMode so the next read
                    // parses cleanly.
                    parsedValue = UpdateMode.InstallMode;
                }

                return parsedValue;
            }
            set
            {
                // Stores the member name so the getter's Enum.Parse reads it back; the value is
                // saved at once and write errors are ignored.
                string nodeValue = Enum.GetName(typeof(UpdateMode), value);
                SetStringValue("UpdateMode", nodeValue);
                try
                {
                    WriteXML();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Knotenname "LastSuccessfulNewsUpdate"
        /// </summary>
        private const string LastSuccessFullNewsUpdateNodeName = "LastSuccessfulNewsUpdate";
        public DateTime LastSuccessfulNewsUpdateDate
        {
            get
            {
                // Unlike the string and int helpers, a missing date node is not created;
                // DateTime.MinValue is returned to mean never.
                return GetDateTimeValueFromGerman(LastSuccessFullNewsUpdateNodeName, DateTime.MinValue);
            }

            set
            {
                SetDateTimeValue(LastSuccessFullNewsUpdateNodeName, value);
            }
        }

        /// <summary>
        /// Letztes Pop-Up-Fenster darf nicht zu früh kommen.
        /// Daher zeitlich steuern.
        /// </summary>
        public DateTime LastPopupDate
        {
            get
            {
                DateTime lastPopupDate = GetDateTimeValueFromGerman(NodeNameLastPopupDate, DateTime.MinValue);
                // A stored date that is not earlier than now, such as one written before the clock
                // was set back, is treated as never, so a future timestamp cannot hold the popup
                // back.
                if (lastPopupDate < DateTime.Now)
                {
                    return lastPopupDate;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }

            set { SetDateTimeValue(NodeNameLastPopupDate, value); }
        }

        public string GetUpdateComponents()
        {
            return Resources.UpdateComponents;
        }

        const string lastSuccessfulCheckNodeName = "LastSuccessfulCheck";
        public DateTime GetLastSuccessfulCheckDate()
        {
            // Uses the same German date format as the other timestamps; the setter below changes
            // only memory until WriteXML.
            return GetDateTimeValueFromGerman(lastSuccessfulCheckNodeName, DateTime.MinValue);
        }

        public void SetLastSuccessfulCheckDate(DateTime lastSuccessfulCheckDate)
        {
            SetDateTimeValue(lastSuccessfulCheckNodeName, lastSuccessfulCheckDate);
        }

        public bool LoggingEnabled
        {
            get
            {

                // Only the stored value 1 enables logging; 0 is the default both here and in the
                // default document.
                if (GetIntValue("LoggingEnabled", 0) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool GetUseRandomValues()
        {
            string onOff = "1"; // Default ON
            // The slash makes GetStringValue create both the Connection element and its child when
            // missing. Surrounding whitespace is ignored, and anything other than "1" turns random
            // values off.
            onOff = GetStringValue("Connection/UseRandomValues", onOff);
            if (onOff.Trim().Equals("1"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetCheckAfterTime()
        {
            // Default of 3 hours is 10,800,000 ms, stored under Connection/CheckAfter when the
            // node is missing.
            int updateIntervall = (int)TimeSpan.FromHours(3).TotalMilliseconds;
            updateIntervall = GetIntValue("Connection/CheckAfter", updateIntervall);

            return updateIntervall;
        }

        public int GetConnectIntervall()
        {
            // Default 5 * 60 * 1000 = 300,000 ms, stored under Connection/ConnectIntervall when
            // missing.
            int updateIntervall = 5 * 60 * 1000;
            updateIntervall = GetIntValue("Connection/ConnectIntervall", updateIntervall);

            return updateIntervall;
        }

        /// <summary>
        /// Read stream held while OpenConfigFile loads the file; it must be closed before
        /// SecureSave2 can delete and rename the file.
        /// </summary>
        private FileStream _xmlFileStream;
        /// <summary>
        /// XMl-Datei freigeben
        /// </summary>
        public void CloseXml()
        {
            // The field is cleared only after a successful Close, which lets a later
            // OpenConfigFile open the file again; errors while closing are ignored.
            try
            {
                if (_xmlFileStream != null)
                {
                    _xmlFileStream.Close();
                    _xmlFileStream = null;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// XML 
        /// </summary>
        public void WriteXML()
        {
            logger.Info("Schreibe Xml-Datei: ");
            Process currentProcess = Process.GetCurrentProcess();
            logger.Info("(geschrieben mit Prozess:" + currentProcess.Id + ")");


            // Kept as the version string if reading the assembly's product version throws.
            string ProdVers = "2";
            
            try
            {
                ProdVers = CurrentVersion;
            }
            catch (Exception)
            {
            }
            // Stamps the running product version into the document so it is saved with the other
            // settings.
            this.LastVersion = ProdVers;

            // SecureSave2 logs instead of throwing, so WriteXML gives the caller no sign of a
            // failed save.
            SecureSave2(_preferencesXml, FullConfigFileName);
        }

        public string CurrentVersion
        {
            get
            {
                // Product version from the version resource of the assembly that contains this
                // class, not of the host executable.
                var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(executingAssembly.Location);
                return fvi.ProductVersion;
            }
        }

        /// <summary>
        /// Wenn die .new Datei existiert, ist beim letzten Sichern der Konfigurationsdatei
        /// ein Fehler aufgetreten. Dann wird die .new Datei zur Originaldatei gemacht.
        /// </summary>
        /// <param name="confFileName">Name der Konfigurationsdatei</param>
        private static void PrepareSecureLoad(string confFileName)
        {
            try
            {
                string newFilename = confFileName + ".new";

                // A .new file remains only when SecureSave2 stopped after renaming its temp file
                // but before the last rename, so it holds a complete saved document and takes the
                // place of the main file.
                if (File.Exists(newFilename))
                {
                    logger.Error("Beim letzten Speichen ist ein Fehler aufgetreten,"
                        + " daher wird die Recovery (.new) Datei verwendet.");

                    #region altes Konfigfile loeschen
                    try
                    {
                        if (File.Exists(confFileName))
                        {
                            // The main file has to go first because File.Move does not overwrite
                            // an existing target.
                            File.Delete(confFileName);
                        }
                    }
                    catch (Exception e1)
                    {
                        try
                        {
                            string errorMessage
                                = String.Format("Fehler beim Löschen der Datei '{0}'"
                                    + " Meldung: {1}",
                                    confFileName, e1.Message);

                            logger.Error(errorMessage);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    #endregion

                    #region // try to copy the file
                    try
                    {
                        // A failed move is only logged; if the main file was already deleted,
                        // OpenConfigFile then finds no file and writes defaults.
                        File.Move(newFilename, confFileName);
                    }
                    catch (Exception e1)
                    {
                        try
                        {
                            string errorMessage
                                = String.Format("Fehler beim Verschieben '{0}'"
                                    + " Meldung: {1}",
                                    newFilename, e1.Message);

                            logger.Error(errorMessage);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    #endregion
                }
            }
            catch (Exception eX)
            {
                // abgesichert
                logger.Error("Fehler bei PrepareSecureLoad",
                    eX.Message);
            }
        }

        /// <summary>
        /// Die Konfigurationsdatei sichern, dabei ist es wichtig, dass diese Funktion
        /// keine Exception wirft, die das Programm beenden läßt.
        /// </summary>
        /// <param name="doc">zu sicherndes Dokument</param>
        /// <param name="confFileName">Name der Konfigurationsdatei</param>
        public static void SecureSave2(
           XmlDocument doc, string confFileName)
        {
            // Steps: save to .tmp, rename it to .new, delete the main file, rename .new to the
            // main name. At each point either the main file or .new holds a complete document,
            // which PrepareSecureLoad uses on the next open.
            string tempFilename = confFileName + ".tmp";
            string newFilename = confFileName + ".new";
            // Records the last stage reached so the error log shows where the save stopped.
            string step = "";
            try
            {
                // Konfiguration in temporären Dateinamen sichern 
                step = "Save Temp File:";
                // doc.Save overwrites a .tmp left from an earlier attempt.
                doc.Save(tempFilename);

                #region // try to save the file
                step = "Move Temp File:";
                // File.Move throws if a .new file from an interrupted save still exists; the catch
                // below then logs it and the main file stays untouched.
                File.Move(tempFilename, newFilename);
                #endregion 

                #region //delete original file
                try
                {
                    step = "Delete Temp File:";
                    if (File.Exists(confFileName))
                    {
                        File.Delete(confFileName);
                    }
                }
                catch (Exception e1)
                {
                    // A failed delete is only logged; the next rename then fails on the existing
                    // target and .new is left for PrepareSecureLoad.
                    logger.Error("SecureSave2:" + e1.Message);
                }
                #endregion //delete original file

                // move tempfile in original file
                step = "Move new file:";
                File.Move(newFilename, confFileName);
                step = "Ende";
            }
            catch (Exception eX)
            {
                //  Wichtige Randbedingung: Exception wird nicht nach oben geleitet.

                string LogMsg = string
                    .Format("Fehler beim Speichern der Konfigurationsdatei. " +
                    "ConfFileName='{0}', Position {1}, Meldung: {2}",
                    confFileName, step, eX.Message);

                // Every failure ends here and is logged with its stage, never rethrown.
                logger.Error(LogMsg);
            }
        }

        /// <summary>
        /// Loads some default settings into preference xml document.
        /// Overwrites any previous settings and should only been called when
        /// there is no valid, existing preference file.
        /// </summary>
        private void LoadDefaultValues()
        {
            // By convention the default values in this function should be similar to the
            // settings in the default installed "Tallatix/lisa/Konfiguration_default.conf" file.
            string xmlDefaults =
                @"<?xml version=""1.0"" encoding=""utf-8"" ?>"
                + @"<Konfiguration>"
                + @"<UpdateInterval>1800000</UpdateInterval>"
                + @"<LoggingEnabled>0</LoggingEnabled>"
                + @"<WaitForExitSeconds>" + waitForExitSecondsDefault + @"</WaitForExitSeconds>"
                + @"</Konfiguration>";

            // LoadXml replaces the whole document, dropping any settings read earlier. Only these
            // three nodes are present; other settings get their defaults later when their getters
            // add them.
            _preferencesXml.LoadXml(xmlDefaults);
        }

        /// <summary>
        /// Baut den vollständigen Pfad des Konfigurationdatei zusammen
        /// </summary>
        public string FullConfigFileName
        {
            get { return _fullConfigFileName; }
        }

        /// <summary>
        /// Konnfigurationsdatei auf.
        /// Kommt die Datei nicht, wird sie angelegt und mit Werten
        /// initialisiert.
        /// Ist die Datei ungültig, werden die Standardwerte geschrieben.
        /// </summary>
        public void OpenConfigFile()
        {
            // A non-null stream means a load is under way or its stream was left open, so the
            // method returns without reloading; after a finished open the stream is cleared, so a
            // second call reads the file again.
            if (_xmlFileStream != null)
            {
                return;
            }

            string fullFileName = FullConfigFileName;
            string filePath = Path.GetDirectoryName(fullFileName);
            if (Directory.Exists(filePath) == false)
            {
                try
                {
                    Directory.CreateDirectory(filePath);
                }
                catch (Exception eX)
                {
                    // Directory failures leave the manager uninitialized and reach the caller as
                    // LisaException with the path.
                    throw new LisaException(
                        String.Format("Das Verzeichnis '{0}' konnte nicht angelegt werden.",
                        filePath), eX);
                }
            }

            #region Altes Konfigfile einlesen
            // Runs before the existence check so that a recovered .new file is treated as the
            // current configuration.
            PrepareSecureLoad(FullConfigFileName);

            if (File.Exists(fullFileName) == false)
            {
                try
                {
                    LoadDefaultValues();
                    // A missing file is written at once with defaults so it exists on the next
                    // start; SecureSave2 only logs its own errors, so this catch mostly covers
                    // LoadXml.
                    SecureSave2(_preferencesXml, FullConfigFileName);
                }
                catch (Exception eX)
                {
                    throw new LisaException(
                        String.Format("Die Konfigurationsdatei '{0}' konnte"
                        + " nicht erstellt werden.", fullFileName), eX);
                }
            }
            else
            {
                try
                {
                    // Versuch es vorher als normale Datei zu markieren wg. Berechtigungen
                    try
                    {
                        // Clears read-only or similar attributes so a later save can delete and
                        // replace the file; a failure here is ignored.
                        File.SetAttributes(fullFileName, FileAttributes.Normal);
                    }
                    catch (Exception)
                    { // ignore
                    }

                    // FileShare.Read lets other processes read but not write the file while it is
                    // being loaded.
                    _xmlFileStream =
                        File.Open(fullFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    _preferencesXml.Load(_xmlFileStream);
                }
                catch (XmlException excep)
                {
                    string printContent = "";
                    try
                    {
                        // Rewinds to log at most the first 400 characters of the malformed file; a
                        // 10,000-character file is cut to 400, and errors while reading it are
                        // ignored.
                        _xmlFileStream.Seek(0, SeekOrigin.Begin);
                        using (StreamReader sr = new StreamReader(_xmlFileStream))
                        {
                            printContent = sr.ReadToEnd();
                            int endPos = Math.Min(printContent.Length, 400);
                            printContent = printContent.Substring(0, endPos);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    string logMessage = string.Format("Die Konfigurationsdatei ist ungültig: Inhalt: [[{0}...]], Meldung: {1}",
                        printContent, excep.Message);
                    logger.Error(logMessage);

                    CloseXml();

                    // Malformed content is replaced on disk by the defaults, so every stored
                    // setting is lost.
                    LoadDefaultValues();
                    SecureSave2(_preferencesXml, FullConfigFileName);
                }
                catch (Exception eX)
                {
                    string message = string.Format(
                        "Die Konfigurationsdatei '{0}' konnte nicht zum Schreiben geöffnet werden.",
                        FullConfigFileName);

                    // Other errors, such as denied access or a locked file, close the stream and
                    // reach the caller as LisaException, with _initialized still false.
                    CloseXml();
                    throw new LisaException(message, eX);
                }
            }
            #endregion
            // Both successful paths end here: the file handle is released so later saves can
            // rename over it, and only then is the manager marked initialized.
            CloseXml();

            _initialized = true;
        }

        public void CreateWebAccess()
        {
            _webAccess = new WebAccess();

            // Creates one component instance and disposes it straight away; if creation still
            // fails after WebAccess's retries, the exception propagates and _internetAccess is not
            // set. Errors while releasing are ignored.
            IDisposable request = _webAccess.CreateWebAccess();
            try
            {
                _webAccess.ReleaseObject(request);
            }
            catch (Exception) { }

            _internetAccess = new TallatixInternetAccess();
        }

        private string GetStringValue(string nodeName, string defaultValue)
        {
            // XPath is relative to the root element, so OpenConfigFile must have loaded a document
            // first.
            var xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(nodeName);
            if (xmlNode == null)
            {
                // A plain name is appended directly under the root; a name with slashes goes
                // through CreateXPathExpression so that parent elements are created too.
                if (nodeName.IndexOf('/', 0) < 0)
                {
                    xmlNode = _preferencesXml.DocumentElement.AppendChild(_preferencesXml.CreateElement(nodeName));
                }
                else
                {
                    xmlNode = CreateXPathExpression(nodeName, nodeName, _preferencesXml.DocumentElement);
                }

                // The default is written into the document, so the first read of a missing setting
                // also puts it in the next save.
                xmlNode.InnerText = defaultValue;
                return defaultValue;
            }
            try
            {
                // An existing node returns its text even when empty; only a missing node yields
                // the default.
                return xmlNode.InnerText;
            }
            catch { }
            return defaultValue;
        }

        private void SetStringValue(string nodeName, string nodeValue)
        {
            var xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(nodeName);
            if (xmlNode == null)
            {
                // A missing node is appended directly under the root element, named by nodeName.
                xmlNode = _preferencesXml.DocumentElement.AppendChild(_preferencesXml.CreateElement(nodeName));
            }
            xmlNode.InnerText = nodeValue;
        }

        /// <summary>
        /// Creates XPath
        /// </summary>
        /// <param name="xpath">vollständiger Pfad</param>
        /// <param name="notYetCreatedXPath">noch anzulegender Teil des Pfades</param>
        /// <param name="currentNode">aktueller Knoten</param>
        /// <returns>der Knoten zum vollständigen Pfad</returns>
        private XmlNode CreateXPathExpression(string xpath, string notYetCreatedXPath, XmlNode currentNode)
        {
            // Example for "Connection/UseRandomValues" on a fresh document: root is "Connection"
            // and is appended under the root element, the rest "UseRandomValues" is appended under
            // it in the recursive call, and the next call finds the full path and returns that
            // node.
            XmlNode xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(xpath);
            string xPathRest = null;

            if (xmlNode == null)
            {
                int firstSlashIndex = notYetCreatedXPath.IndexOf('/', 0);
                if (firstSlashIndex >= 0)
                {
                    // Element name before the first slash.
                    string root = notYetCreatedXPath.Remove(firstSlashIndex, notYetCreatedXPath.Length - firstSlashIndex);
                    // The element is looked up from the document root, not from currentNode.
                    xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(root);
                    if (xmlNode == null)
                    {
                        xmlNode = currentNode.AppendChild(_preferencesXml.CreateElement(root));
                    }
                    // Path part after the first slash, created in the recursive call.
                    xPathRest = notYetCreatedXPath.Remove(0, firstSlashIndex + 1);
                }
                else
                {
                    xmlNode = currentNode.AppendChild(_preferencesXml.CreateElement(notYetCreatedXPath));
                }

                // Recursion stops once the full xpath resolves; the last call receives a null rest
                // but returns at once because the node now exists.
                xmlNode = CreateXPathExpression(xpath, xPathRest, xmlNode);
            }

            return xmlNode;
        }

        private int GetIntValue(string nodeName, int defaultValue)
        {
            var xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(nodeName);
            int firstSlashIndex = nodeName.IndexOf('/', 0);
            if (xmlNode == null)
            {
                if (firstSlashIndex < 0)
                {
                    xmlNode = _preferencesXml.DocumentElement.AppendChild(_preferencesXml.CreateElement(nodeName));
                }
                else
                {
                    xmlNode = CreateXPathExpression(nodeName, nodeName, _preferencesXml.DocumentElement);
                }
                // The default is stored with invariant formatting so it parses back the same way.
                xmlNode.InnerText = defaultValue.ToString(CultureInfo.InvariantCulture);
                return defaultValue;
            }
            try
            {
                // Invariant parsing reads "1800000" the same under every locale. Text such as
                // "abc" returns the default without rewriting the node, while a value beyond the
                // int range throws OverflowException to the caller, since only FormatException is
                // caught.
                return int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            }
            catch (FormatException) { }
            return defaultValue;
        }

        private void SetIntValue(string nodeName, int nodeValue)
        {
            var xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(nodeName);
            if (xmlNode == null)
            {
                xmlNode = _preferencesXml.DocumentElement.AppendChild(_preferencesXml.CreateElement(nodeName));
            }
            xmlNode.InnerText = Convert.ToString(nodeValue);
        }

        private DateTime GetDateTimeValueFromGerman(string nodeName, DateTime defaultValue)
        {
            var xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(nodeName);
            if (xmlNode == null)
            {
                return defaultValue;
            }

            if (string.IsNullOrEmpty(xmlNode.InnerText))
            {
                // select single node kommt zwar auf den Knoten aber der Knoten ist 
                // leer.
                return defaultValue;
            }

            try
            {
                // Parsed with the same de-DE culture SetDateTimeValue writes with; unparsable text
                // returns the default and leaves the node unchanged.
                return DateTime.Parse(xmlNode.InnerText, _exactGermanCulture);
            }
            catch (FormatException) { }
            return defaultValue;
        }

        /// <summary>
        /// Knotenwertnamen auf DateTime-st
        /// </summary>
        /// <param name="nodeName">Knotenname</param>
        /// <param name="nodeValue">Datumswert</param>
        private void SetDateTimeValue(string nodeName, DateTime nodeValue)
        {
            var xmlNode = _preferencesXml.DocumentElement.SelectSingleNode(nodeName);
            if (xmlNode == null)
            {
                if (nodeName.IndexOf('/', 0) < 0)
                {
                    xmlNode = _preferencesXml.DocumentElement.AppendChild(_preferencesXml.CreateElement(nodeName));
                }
                else
                {
                    xmlNode = CreateXPathExpression(nodeName, nodeName, _preferencesXml.DocumentElement);
                }
            }
            // Written in the de-DE day.month.year hours:minutes:seconds form; fractions of a
            // second are dropped, so a value read back can be up to one second earlier than the
            // one written.
            xmlNode.InnerText = nodeValue.ToString(_exactGermanCulture);
        }
    }
}
