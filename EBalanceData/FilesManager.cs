using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace EBalanceData
{
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Security;
    using System.Text;
    using System.Windows.Forms;

    using Common;
    using Configuration;
    using EBalanceCommon.Controls;
    using EBalanceCommon.Tools;
    using Lannetra.Components.Encryption;
    using Valvavel.Core.Diagnostics.Logging;
    using Valvavel.Core.Diagnostics.Tracking;
    using Migration;
    using Repositories;

    using Resources;

    using CException = Common.CriticalException;

    /// <summary>
    /// Dient zur Verwaltung von zentralen Dateien, die von verschiedenen Anwendungen gelesen und aktualisiert werden
    /// </summary>
    public static class FilesManager
    {
        #region Properties

        static readonly Logger _log = LogManager.GetCurrentClassLogger();

        static string _workingFolder;

        static string _templateFolder;

        static string _applicationName;
        private static ICryptor _cryptor;

        #endregion

        #region constants

        private const string _cryptKey = "<crypt-key>";
	    private const string _cryptIV = "<crypt-iv>";

	    public const string FileGcdConfigDef = "GCDConfig_Def.xml";
        public const string FileGcdConfigPres = "GCDConfig_Pres.xml";
        public const string FileGaapConfigDef = "GAAPConfig_Def.xml";
        public const string FileGaapConfigPres = "GAAPConfig_Pres.xml";
        public const string FileBasicData = "EBalanceBasic.xml";
        public const string FileAccountschartData = "EBalanceAccountschart.xml";
        public const string FileAccountsData = "EBalanceAccounts.xml";
        public const string FileReportData = "EBalanceReportTemp.xml";
        public const string FileAccountsMappingDefault = "EBalanceMapping.xml";
        public const string FileAccountsMappingData = "EBalanceMappingTemp.xml";
        public const string FileCorrectionData = "EBalanceCorrectionTemp.xml";
        public const string FileReconciliationData = "EBalanceReconciliationTemp.xml";
        public const string FileStatementOfChangesData = "EBalanceStatementOfChangesTemp.xml";
        public const string FileSubmitProofOfAccountsData = "SubmitProofOfAccountsTemp.xml";
        public const string FileSupplementBalanceData = "SupplementBalanceTemp.xml";
        public const string FileEquityAccountsData = "EquityAccountsTemp.xml";
        public const string FileElsterMetaData = "ElsterMetaData.xml";
        public const string FileElsterReportData = "ElsterReportData.xml";
        public const string ConfigurationsFile = "Configurations.xml";
        public const string ExternalLinksFile = "ExternalLinks.xml";
        public const string UserConfigurationFile = "UserConfiguration.xml";
        #endregion

        private static bool _forceClosing;
        /// <summary>
        /// Gibt an, ob die Anwendung zwangsweise beendet wird.
        /// </summary>
        /// <returns>True, wenn die Anwendung zwangsweise beendet wird, false wenn nicht</returns>
        public static bool ForceClosing()
        {
            return _forceClosing;
        }

        /// <summary>
        /// Muss am Anfang aufgerufen werden
        /// </summary>
        /// <param name="workingFolder">Arbeitsordner</param>
        /// <param name="templateFolder">Ordner mit Templatedateien</param>
        public static void InitFilesManager(string workingFolder, string templateFolder = null)
        {
            const string fpmn = "FilesManager::InitFilesManager()";
            _workingFolder = workingFolder;
            _templateFolder = templateFolder;
            _applicationName = string.Empty;
            _forceClosing = false;
            try
            {
                if (!BasicData.CheckBasicInformation())
                {
                    _log.Error(fpmn + ":CheckBasicInformation failed");
                    _forceClosing = true;
                    Environment.Exit(0);
                }
            }
            catch (TypeInitializationException tex)
            {
                _log.Error(fpmn + ":" + (tex.InnerException != null ? tex.InnerException.Message : tex.Message));
                CustomMessageBox.Show(
                    (tex.InnerException != null ? tex.InnerException.Message : tex.Message)
                    + Resource.Close_App_Message,
                    GetApplicationName(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                _forceClosing = true;
                Environment.Exit(0);
            }
        }

        #region special files

        /// <summary>
        /// Holt die XML-Konfigurationsdatei für GCD-Werte aus der zentralen Bibliothek
        /// </summary>
        /// <returns>XML-Datei</returns>
        public static XDocument GetGcdConfigDef()
        {
            string templateFileName;
            try
            {
                templateFileName = Path.Combine(GetTemplateFolder(true), FileGcdConfigDef);
            }
            catch (TypeInitializationException tex)
            {
                string innerMessage = tex.InnerException != null ? tex.InnerException.Message : tex.Message;
                throw new CException(tex.Message + "\n\n" + innerMessage + Resource.Close_App_Message);
            }

            XDocument doc = GetXmlData(templateFileName, false);

            if (doc == null)
            {
                throw new CException(
                    string.Format(
                        CultureInfo.CurrentCulture, Resource.File_Not_Found, templateFileName)
                    + "\n\n" + Resource.Close_App_Message);
            }

            return doc;
        }

        /// <summary>
        /// Holt die XML-Konfigurationsdatei für GCD-Werte aus der zentralen Bibliothek
        /// </summary>
        /// <returns>XML-Datei</returns>
        public static XDocument GetGcdConfigPres()
        {
            string templateFileName;
            try
            {
                templateFileName = Path.Combine(GetTemplateFolder(true), FileGcdConfigPres);
            }
            catch (TypeInitializationException tex)
            {
                string innerMessage = tex.InnerException != null ? tex.InnerException.Message : tex.Message;
                throw new CException(tex.Message + "\n\n" + innerMessage + Resource.Close_App_Message);
            }

            XDocument doc = GetXmlData(templateFileName, false);

            if (doc == null)
            {
                throw new CException(
                    string.Format(
                        CultureInfo.CurrentCulture, Resource.File_Not_Found, templateFileName)
                    + "\n\n" + Resource.Close_App_Message);
            }

            return doc;
        }

        /// <summary>
        /// Holt die XML-Konfigurationsdatei für GaaP-Werte aus der zentralen Bibliothek
        /// </summary>
        /// <returns>XML-Datei</returns>
        public static XDocument GetGaapConfigDef()
        {
            string templateFileName;
            try
            {
                templateFileName = Path.Combine(GetTemplateFolder(true), FileGaapConfigDef);
            }
            catch (TypeInitializationException tex)
            {
                string innerMessage = tex.InnerException != null ? tex.InnerException.Message : tex.Message;
                throw new CException(tex.Message + "\n\n" + innerMessage + Resource.Close_App_Message);
            }

            XDocument doc = GetXmlData(templateFileName, false);

            if (doc == null)
            {
                throw new CException(
                    string.Format(
                        CultureInfo.CurrentCulture, Resource.File_Not_Found, templateFileName)
                    + "\n\n" + Resource.Close_App_Message);
            }

            return doc;
        }

        /// <summary>
        /// Holt die XML-Konfigurationsdatei für GaaP-Werte aus der zentralen Bibliothek
        /// </summary>
        /// <returns>XML-Datei</returns>
        public static XDocument GetGaapConfigPres()
        {
            string templateFileName;
            try
            {
                templateFileName = Path.Combine(GetTemplateFolder(true), FileGaapConfigPres);
            }
            catch (TypeInitializationException tex)
            {
                string innerMessage = tex.InnerException != null ? tex.InnerException.Message : tex.Message;
                throw new CException(tex.Message + "\n\n" + innerMessage + Resource.Close_App_Message);
            }

            XDocument doc = GetXmlData(templateFileName, false);

            if (doc == null)
            {
                throw new CException(
                    string.Format(
                        CultureInfo.CurrentCulture, Resource.File_Not_Found, templateFileName)
                    + "\n\n" + Resource.Close_App_Message);
            }

            return doc;
        }

        /// <summary>
        /// Holt die Grunddatendatei aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Grunddatendatei</returns>
        public static XDocument GetBasicData()
        {
            string userFilename = Path.Combine(GetWorkingFolder(), FileBasicData);

            XDocument doc = GetXmlData(userFilename, true);

            if (doc == null)
            {
                throw new CException(
                    string.Format(CultureInfo.CurrentCulture, Resource.File_Not_Found, userFilename)
                    + "\n\n"
                    + Resource.Close_App_Message);
            }

            return doc;
        }

        /// <summary>
        /// Holt die Kontenrahmendatei aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <remarks>
        /// Liefert null zurück, wenn das Dokument nicht vorhanden ist oder nicht geladen werden konnte.
        /// </remarks>
        /// <returns>Kontenrahmendatei</returns>
        public static XDocument GetAccountschartData()
        {
            const string fpmn = "FilesManager::GetAccountschartData()";

            string userFilename = Path.Combine(GetWorkingFolder(), FileAccountschartData);

            XDocument doc = GetXmlData(userFilename, true);

            if (doc == null)
            {
                _log.Warn(
                    fpmn
                    + ":"
                    + string.Format(
                        CultureInfo.CurrentCulture,
                        Resource.File_Not_Found,
                        userFilename));
            }

            return doc;
        }

        /// <summary>
        /// Holt den Dateinamen für die üherschüssige Angaben
        /// </summary>
        /// <returns>Dateiname mit Pfad</returns>
        public static string GetCorrectionDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileCorrectionData);
        }

        /// <summary>
        /// Holt den Dateinamen für die übrigen Kennzahlen
        /// </summary>
        /// <returns>Dateiname mit Pfad</returns>
        public static string GetReconciliationDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileReconciliationData);
        }

        /// <summary>
        /// Holt den Dateinamen für die Veränderungsrechnung der Hauptbetriebsstätte
        /// </summary>
        /// <returns>Dateiname mit Pfad</returns>
        public static string GetStatementOfChangesDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileStatementOfChangesData);
        }

        /// <summary>
        /// Holt den Dateinamen für die Aufstellung des Anlagevermögens
        /// </summary>
        /// <returns>Dateiname mit Pfad</returns>
        public static string GetSubmitProofOfAccountsDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileSubmitProofOfAccountsData);
        }

        /// <summary>
        /// Holt den Dateinamen für die Ergänzende Positionen
        /// </summary>
        /// <returns>Dateiname mit Pfad</returns>
        public static string GetSupplementBalanceDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileSupplementBalanceData);
        }

        /// <summary>
        /// Holt den Dateinamen für Eigenkapitalkonto
        /// </summary>
        /// <returns>Dateiname mit Pfad</returns>
        public static string GetEquityAccountsFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileEquityAccountsData);
        }

        /// <summary>
        /// Holt die Einträge über Korrekturbuchungen
        /// </summary>
        /// <returns>Infoeinträge</returns>
        public static XDocument GetCorrectionData()
        {
            return GetXmlData(GetCorrectionDataFileName(), true);
        }

        /// <summary>
        /// Diese Methode holt die passiven Steuerabgrenzungen
        /// </summary>
        /// <returns>passive Steuerabgrenzungen</returns>
        public static XDocument GetReconciliationData()
        {
            return GetXmlData(GetReconciliationDataFileName(), true);
        }

        /// <summary>
        /// Holt die Einträge für die Veränderungsrechnung der Hauptbetriebsstätte
        /// </summary>
        /// <returns>Veränderungsrechnung der Hauptbetriebsstätte</returns>
        public static XDocument GetStatementOfChangesData()
        {
            return GetXmlData(GetStatementOfChangesDataFileName(), true);
        }

        /// <summary>
        /// Holt die Einträge für die Ergänzende Positionen
        /// </summary>
        /// <returns>Ergänzende Positionen</returns>
        public static XDocument GetSupplementBalanceData()
        {
            return GetXmlData(GetSupplementBalanceDataFileName(), true);
        }

        /// <summary>
        /// Holt die Einträge für die Eigenkapitalkonto
        /// </summary>
        /// <returns>Eigenkapitalkonto</returns>
        public static XDocument GetEquityAccountsData()
        {
            return GetXmlData(GetEquityAccountsFileName(), true);
        }

        /// <summary>
        /// Holt die Einträge für die Aufstellung des Anlagevermögens
        /// </summary>
        /// <returns>Aufstellung des Anlagevermögens</returns>
        public static XDocument GetSubmitProofOfAccountsData()
        {
            return GetXmlData(GetSubmitProofOfAccountsDataFileName(), true);
        }

        /// <summary>
        /// Setzt die Einträge über Korrekturbuchungen
        /// </summary>
        /// <param name="doc">Aufsatz</param>
        public static void SetCorrectionData(XDocument doc)
        {
            SetXmlData(GetCorrectionDataFileName(), doc, true);
        }

        /// <summary>
        /// Setzt die Einträge über übrigen Positionen
        /// </summary>
        /// <param name="doc">Aufsatz</param>
        public static void SetReconciliationData(XDocument doc)
        {
            SetXmlData(GetReconciliationDataFileName(), doc, true);
        }

        /// <summary>
        /// Setzt die Einträge über Veränderungsrechnung der Hauptbetriebsstätte
        /// </summary>
        /// <param name="doc">Veränderungsrechnung der Hauptbetriebsstätte</param>
        public static void SetStatementOfChangesData(XDocument doc)
        {
            SetXmlData(GetStatementOfChangesDataFileName(), doc, true);
        }

        /// <summary>
        /// Setzt die Einträge über Aufstellung des Anlagevermögens
        /// </summary>
        /// <param name="doc">Aufstellung des Anlagevermögens</param>
        public static void SetSubmitProofOfAccountsData(XDocument doc)
        {
            SetXmlData(GetSubmitProofOfAccountsDataFileName(), doc, true);
        }

        /// <summary>
        /// Setzt die Einträge über Ergänzende Positionen
        /// </summary>
        /// <param name="doc">Ergänzende Positionen</param>
        public static void SetSupplementBalanceData(XDocument doc)
        {
            SetXmlData(GetSupplementBalanceDataFileName(), doc, true);
        }

        /// <summary>
        /// Setzt die Einträge über Eigenkapitalkonto
        /// </summary>
        /// <param name="doc">Eigenkapitalkonto</param>
        public static void SetEquityAccountsData(XDocument doc)
        {
            SetXmlData(GetEquityAccountsFileName(), doc, true);
        }

        /// <summary>
        /// Holt den Dateinamen für das Kontenzuordnung aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Kontenzuordnung-Dateiname mit Pfad</returns>
        public static string GetMappingDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileAccountsMappingData);
        }

        /// <summary>
        /// Überprüft, ob die Kontenzuordnung aus dem Arbeitsverzeichnis vorhanden ist
        /// </summary>
        /// <returns>Ist die Kontenzuordnung vorhanden</returns>
        public static bool HasMappingData()
        {
            return File.Exists(Path.Combine(GetWorkingFolder(), FileAccountsMappingData));
        }

        /// <summary>
        /// Ermittelt den Dateinamen der passenden Kontenzuordnung in der zentralen Bibliothek
        /// </summary>
        /// <returns>Kontenzuordnung-Dateiname mit Pfad</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public static string GetTemplateMappingDataFileName()
        {
            const string fpmn = "FilesManager::GetTemplateMappingDataFileName()";
            string file = FileAccountsMappingDefault;
            string accountChart = BasicData.AccountChart;
            var mappingFileName = string.Empty;

            try
            {
                _log.Info(fpmn + ":AccountChart=" + accountChart);
                accountChart = accountChart.ToUpper(CultureInfo.CurrentCulture);
                accountChart = accountChart.Replace("TORDEREL", string.Empty);
                accountChart = accountChart.Replace("-", string.Empty);
                accountChart = accountChart.Replace(" ", string.Empty);
                mappingFileName = Path.Combine(GetTemplateFolder(true), file.Insert(file.IndexOf(".", StringComparison.OrdinalIgnoreCase), accountChart));
                _log.Info(fpmn + ":MappingFileName=" + mappingFileName);
            }
            catch (TypeInitializationException tex)
            {
                _log.Error(fpmn + ":" + (tex.InnerException != null ? tex.InnerException.Message : tex.Message));
            }
            catch (ArgumentException aex)
            {
                _log.Error(fpmn + ":" + (aex.InnerException != null ? aex.InnerException.Message : aex.Message));
            }

            return mappingFileName;
        }

        /// <summary>
        /// Holt die dazugehörige Kontenzuordnung-Datei aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Kontenzuordnung</returns>
        public static XDocument GetMappingData()
        {
            string userFilename = GetMappingDataFileName();

            if (!File.Exists(userFilename))
            {
                // Es gibt keine benutzerdezentrale Datei - verwende die zentrale Datei und kopiere sie lokal
                var templateFileName = GetTemplateMappingDataFileName();
                if (File.Exists(templateFileName))
                {
                    // Die zentrale Datei ist vorhanden, sie wird ins Datenverzeichnis kopiert und dann "migriert"
                    File.Copy(templateFileName, userFilename);
                    MigrationData.MigrateMappings(userFilename, GcdElementsRepository.Instance.GetAmountType());
                }
                else
                {
                    // auch aus der zentralen Datei gibt es nichts von der Kontenzuordnung
                    // muss man komplett neu aufbauen
                    var doc = new XDocument { Declaration = new XDeclaration("1.0", "iso-8859-15", null) };
                    var root = new XElement("Mappings");
                    var mapping = new XElement("EBalanceMapping");
                    mapping.Add(new XAttribute("AccountsChartName", BasicData.AccountChart));
                    mapping.Add(new XAttribute("AmountType", GcdElementsRepository.Instance.GetAmountType().GetDescription()));
                    root.Add(mapping);
                    doc.Add(root);

                    SetMappingData(doc);
                }
            }

            return GetXmlData(GetMappingDataFileName(), false);
        }

        /// <summary>
        /// Setzt die Inhalte der Kontenzuordnung-Datei im aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <param name="doc">XML-Inhalt</param>
        public static void SetMappingData(XDocument doc)
        {
            SetXmlData(GetMappingDataFileName(), doc, false);
        }

        /// <summary>
        /// Ermittelt den Dateinamen der Kontenplandatei aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Kontenplado-Datei</returns>
        public static string GetAccountsDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileAccountsData);
        }

        /// <summary>
        /// Holt die Kontenplandatei aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Kontenplado</returns>
        public static XDocument GetAccountsData()
        {
            XDocument doc = GetXmlData(GetAccountsDataFileName(), true);

            if (doc == null)
            {
                doc = GetAccountschartData();

                if (doc != null)
                {
                    SetAccountsData(doc);
                }
            }

            return doc;
        }

        /// <summary>
        /// Setzt den Inhalt der Kontenplandatei
        /// </summary>
        public static void SetAccountsData(XDocument doc)
        {
            SetXmlData(GetAccountsDataFileName(), doc, true);
        }
        
        /// <summary>
        /// Ermittelt den Dateinamen der Berichtsdatei aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Reportdaten-Datei</returns>
        public static string GetReportDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileReportData);
        }

        /// <summary>
        /// Holt den Inhalt der Berichtsdatei aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Reportdaten</returns>
        public static XDocument GetReportData()
        {
            return GetXmlData(GetReportDataFileName(), true);
        }

        /// <summary>
        /// Setzt den Inhalt der Berichtsdatei
        /// </summary>
        public static void SetReportData(XDocument doc)
        {
            SetXmlData(GetReportDataFileName(), doc, true);
        }

        /// <summary>
        /// Ermittelt den Dateinamen der Elster Metadaten aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Active xml file</returns>
        public static string GetElsterMetaDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileElsterMetaData);
        }

        /// <summary>
        /// Ermittelt den Dateinamen der Elster Berichtsdaten aus dem aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Active xml filename</returns>
        public static string GetElsterReportDataFileName()
        {
            return Path.Combine(GetWorkingFolder(), FileElsterReportData);
        }
        
        /// <summary>
        /// Holt den Inhalt der Elster Berichtsdaten
        /// </summary>
        public static XDocument GetElsterReportData()
        {
            return GetXmlData(GetElsterReportDataFileName(), true);
        }

        /// <summary>
        /// Holt den Inhalt der Elster Metadaten
        /// </summary>
        public static XDocument GetElsterMetaData()
        {
            return GetXmlData(GetElsterMetaDataFileName(), true);
        }
        
        /// <summary>
        /// Überprüft, ob die zentrale Kontenzuordnung vorhanden ist
        /// </summary>
        /// <returns>Ist die Kontenzuordnung im Zentralverzeichniss vorhanden</returns>
        public static bool HasDefaultMapping()
        {
            return File.Exists(GetTemplateMappingDataFileName());
        }

        /// <summary>
        /// Holt den Dateinamen der Kontenzuordnungdaten im Ordner für das vorherige Jahr
        /// </summary>
        /// <returns>Dateiname der Kontenzuordnungdatei</returns>
        public static string GetPreviousMapping()
        {
            var prevYearFolder = GetPreviousYearFolder();

            if (prevYearFolder != null)
            {
                FileInfo file = prevYearFolder.GetFiles().FirstOrDefault(
                    f => f.Name.Equals(FileAccountsMappingData, StringComparison.OrdinalIgnoreCase));
                if (file != null)
                {
                    return file.FullName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Holt den Namen des Ordners für das vorherige WJ in Bezug auf den Ordner der aktuellen Arbeitsverzeichnis
        /// </summary>
        public static string GetPreviousYearFolderName()
        {
            var prevYearFolder = GetPreviousYearFolder();
            if (prevYearFolder != null)
            {
                return prevYearFolder.Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Holt den Ordner für das vorherige WJ in Bezug auf den Ordner der aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>DirectoryInfo-Model des vorherigen Ordners</returns>
        public static DirectoryInfo GetPreviousYearFolder()
        {
            string workingFolder = GetWorkingFolder();
            int workingYear;
            string previousFolder;

            if (int.TryParse(
                workingFolder.Substring(
                    workingFolder.LastIndexOf(Path.DirectorySeparatorChar) + 1),
                NumberStyles.Integer,
                CultureInfo.InvariantCulture,
                out workingYear))
            {
                previousFolder =
                    Path.Combine(
                        Directory.GetParent(workingFolder).FullName,
                        (workingYear - 1).ToString(CultureInfo.InvariantCulture));

                if (Directory.Exists(previousFolder))
                {
                    return new DirectoryInfo(previousFolder);
                }
            }

            return null;
        }

        /// <summary>
        /// Überprüft, ob die Kontenzuordnung des vorherigen Jahres sich im Arbeitsordner befindet
        /// </summary>
        /// <returns>Ist die Kontenzuordnung aus dem Vorjahr vorhanden</returns>
        public static bool HasPreviousMapping()
        {
            return !string.IsNullOrEmpty(GetPreviousMapping());
        }

        /// <summary>
        /// Holt die Konfigurationsdatei für GCD-Elemente aus der zentralen Bibliothek
        /// </summary>
        /// <returns>XML-Datei</returns>
        public static XDocument GetConfigurationData()
        {
            return GetXmlData(GetTemplateFolder(true), ConfigurationsFile, false);
        }

        /// <summary>
        /// Holt die Konfigurationsdatei für externe Verzeichnisse
        /// </summary>
        /// <returns>XML-Datei</returns>
        public static XDocument GetExternalLinksData()
        {
            return GetXmlData(GetTemplateFolder(false), ExternalLinksFile, false);
        }
        #endregion

        #region Folder methods

        /// <summary>
        /// Gibt das Arbeitsverzeichnis
        /// </summary>
        /// <returns>Arbeitsverzeichnis</returns>
        public static string GetWorkingFolder()
        {
            if (!Directory.Exists(_workingFolder))
            {
                CustomMessageBox.Show(
                    string.Format(
                        CultureInfo.CurrentCulture, Resource.Folder_Not_Found, _workingFolder) + Resource.Close_App_Message,
                    GetApplicationName(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            return _workingFolder;
        }

        /// <summary>
        /// Gibt das Verzeichnis für das vorherige WJ in Bezug auf den Ordner der aktuellen Arbeitsverzeichnis
        /// </summary>
        /// <returns>Verzeichnis des vorherigen Ordners</returns>
        public static string GetPreviousWorkingFolder()
        {
            var prevYearFolder = GetPreviousYearFolder();

            if (prevYearFolder != null)
            {
                return prevYearFolder.FullName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Holt der Vorlagenverzeichnis
        /// </summary>
        /// <param name="withVersion">Versionssuffix</param>
        /// <returns>Vorlagenverzeichnis</returns>
        public static string GetTemplateFolder(bool withVersion)
        {
            string templateFolder =
                Path.Combine(
                    string.IsNullOrEmpty(_templateFolder) ? GetAppFolder() : _templateFolder,
                    Path.Combine("EBalance", "templateData"));
            if (withVersion)
            {
                string taxonomyVersion = UserConfiguration.Instance.TaxonomyVersion;
                if (string.IsNullOrEmpty(taxonomyVersion))
                {
                    taxonomyVersion = BasicData.VersionFromBasicYear;
                }
                if (!string.IsNullOrEmpty(taxonomyVersion))
                {
                    templateFolder = Path.Combine(templateFolder, taxonomyVersion);
                }
            }

            if (!Directory.Exists(templateFolder))
            {
                CustomMessageBox.Show(
                    string.Format(
                        CultureInfo.CurrentCulture, Resource.Folder_Not_Found, templateFolder) + "\n\n" + Resource.Close_App_Message,
                    "Tallatix E-Bilanz Zentrale",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            return templateFolder;
        }

        /// <summary>
        /// Gibt den ersten Werte einer XML-Tag zurück
        /// </summary>
        /// <param name="document">XMl-document</param>
        /// <param name="elementName">Name des relevanten XML-Tag</param>
        /// <returns>Inhalt des Tags</returns>
        public static string GetElementValue(XContainer document, string elementName)
        {
            var returnString = string.Empty;

            if (document != null)
            {
                var element = document.Descendants(elementName).FirstOrDefault();
                if (element != null)
                {
                    returnString = element.Value;
                }
            }

            return returnString;
        }
        #endregion

        #region xml read & write

        /// <summary>
        /// Öffnet eine XML-Datei
        /// </summary>
        /// <param name="folder">Verzeichnis der XML-Datei</param>
        /// <param name="fileName">Name der XML-Datei</param>
        /// <param name="isCoded">True wenn die XML-Inhalt verschlüsselt wird, False wenn nicht</param>
        /// <returns>XML-Datei</returns>
        public static XDocument GetXmlData(string folder, string fileName, bool isCoded)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            return GetXmlData(Path.Combine(folder, fileName), isCoded);
        }

        /// <summary>
        /// Öffnet eine XML-Datei
        /// </summary>
        /// <param name="filePath">Dateipfad der XML-Datei</param>
        /// <param name="isCoded">True wenn die XML-Inhalt verschlüsselt wird, False wenn nicht</param>
        /// <returns>XML-Datei</returns>
        
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "I need to catch all exceptions, so that the document can be loaded without decryption as fallback!")]
        public static XDocument GetXmlData(string filePath, bool isCoded)
        {
            XDocument doc = null;
            var fpmn = "FilesManager::GetXmlData('" + filePath + "'," + isCoded + ")";

            if (File.Exists(filePath))
            {
                using (Track.Scopes["EBalanceCenter.FilesManager"].Start(fpmn))
                {
                    if (isCoded)
                    {
                        try
                        {
                            doc = XDocument.Parse(ReadCryptedFile(filePath));
                        }
                        catch (Exception ex)
                        {
                            _log.Warn(fpmn + "->" + ex.Message);
                            isCoded = false;
                        }
                    }

                    if (!isCoded)
                    {
                        try
                        {
                            doc = XDocument.Load(filePath);
                        }
                        catch (System.Xml.XmlException xmlException)
                        {
                            _log.Error(fpmn + "->" + xmlException.Message);
                            CustomMessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}", xmlException.Message), GetApplicationName());
                        }
                    }
                }   
            }

            return doc;
        }

        /// <summary>
        /// Schreibt eine XML-Datei
        /// </summary>
        /// <param name="folder">Verzeichnis der XML-Datei</param>
        /// <param name="fileName">Name der XML-Datei</param>
        /// <param name="doc">Inhalt der XML-Datei</param>
        /// <param name="isCoded">True wenn die XML-Inhalt verschlüsselt wird, False wenn nicht</param>
        public static void SetXmlData(string folder, string fileName, XDocument doc, bool isCoded)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }

            SetXmlData(Path.Combine(folder, fileName), doc, isCoded);
        }

        /// <summary>
        /// Schreibt eine XML-Datei
        /// </summary>
        /// <param name="filePath">Dateipfad der XML-Datei</param>
        /// <param name="doc">Inhalt der XML-Datei</param>
        /// <param name="isCoded">True wenn die XML-Inhalt verschlüsselt wird, False wenn nicht</param>
        public static void SetXmlData(string filePath, XDocument doc, bool isCoded)
        {
            var fpmn = "FilesManager::SetXmlData('" + filePath + "'," + isCoded + ")";

            if (doc != null && doc.Root != null && !string.IsNullOrEmpty(filePath))
            {
                using (Track.Scopes["EBalanceCenter.FilesManager"].Start(fpmn))
                {
                    try
                    {
                        if (isCoded)
                        {
                            string xmlString;
                            using (var stringWriter = new StringWriter(CultureInfo.InvariantCulture))
                            {
                                doc.Save(stringWriter);
                                xmlString = stringWriter.ToString();
                            }
                            WriteCryptedFile(xmlString, filePath);
                        }
                        else
                        {
                            doc.Save(filePath);
                        }
                    }
                    catch (System.Xml.XmlException xmlException)
                    {
                        _log.Error(fpmn + "->" + xmlException.Message);
                        CustomMessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}", xmlException.Message), GetApplicationName());
                    }
                }
            }
        }
        #endregion
        #region Sonstige Methoden

        /// <summary>
        /// Holt den Name der Anwendung wie in der Konfigurationsdatei
        /// </summary>
        public static string GetApplicationName()
        {
            if (string.IsNullOrEmpty(_applicationName))
            {
                XDocument extLinksDoc = GetExternalLinksData();
                if (extLinksDoc != null)
                {
                    XElement node = extLinksDoc.Descendants("Title").FirstOrDefault();
                    if (node != null)
                    {
                        _applicationName = node.Value;
                    }
                }
            }

            return _applicationName;
        }


        /// <summary>
        /// 플래그 파일 생성
        /// </summary>
        public static void WriteBusyFile()
        {
            string lockFile = Path.Combine(_workingFolder, Environment.MachineName + ".busy");

            //기존 파일 강제 삭제
            DeleteBusyFile();

            //lockfile생성
            using (File.Create(lockFile))
            {
                File.SetAttributes(lockFile, FileAttributes.ReadOnly | FileAttributes.Hidden);
            }
        }

        /// <summary>
        /// 플래그 파일 삭제
        /// </summary>
        public static void DeleteBusyFile()
        {
            string lockFile = Path.Combine(_workingFolder, Environment.MachineName + ".busy");
            if (File.Exists(lockFile))
            {
                var fileInfo = new FileInfo(lockFile) { IsReadOnly = false }; 
                fileInfo.Delete();
            }
        }
        #endregion

        private static ICryptor CryptorToUse
        {
            get { return _cryptor ?? (_cryptor = new Cryptor()); }
        }

        /// <summary>
        /// 실행파일이 있는 폴더를 가져온다
        /// </summary>
        /// <returns>실행파일의 위치</returns>
        private static string GetAppFolder()
        {
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        private static string ReadCryptedFile(string filePath)
        {
            SecureString key = null;
            SecureString iv = null;

            try
            {
                GetKeyAndIv(CryptorToUse, out key, out iv);
                string xmlString = CryptorToUse.DecryptTextFromFile(filePath, key, iv);
                WriteUncryptedFile(xmlString, filePath);
                return xmlString;
            }
            finally
            {
                if (key != null)
                {
                    key.Dispose();
                    key = null;
                }

                if (iv != null)
                {
                    iv.Dispose();
                    iv = null;
                }
            }
        }

        private static void WriteUncryptedFile(string fileContents, string filePath)
        {
            var writeUnctypted = RegistryTool.GetEntry(false, "EBalance", "WriteUncrypted", "");

            if (writeUnctypted == "1")
            {
                File.WriteAllText(filePath + "#", fileContents, Encoding.ASCII);
            }
        }
        
        private static void WriteCryptedFile(string fileContents, string filePath)
        {
            SecureString key = null;
            SecureString iv = null;

            try
            {
                GetKeyAndIv(CryptorToUse, out key, out iv);
                CryptorToUse.EncryptTextToFile(fileContents, filePath, key, iv);
                WriteUncryptedFile(fileContents, filePath);
            }
            finally
            {
                if (key != null)
                {
                    key.Dispose();
                    key = null;
                }

                if (iv != null)
                {
                    iv.Dispose();
                    iv = null;
                }
            }
        }

        private static void GetKeyAndIv(ICryptor cryptor, out SecureString key, out SecureString iv)
        {
            using (SecureString secStr = new SecureString())
            {
                string cryptKey = _cryptKey;
                for (int idx = 0; idx < cryptKey.Length; idx++)
                {
                    char ch = cryptKey[idx];
                    secStr.AppendChar(ch);
                }

                using (SecureString secIvStr = new SecureString())
                {
                    cryptKey = _cryptIV;
                    for (int idx = 0; idx < cryptKey.Length; idx++)
                    {
                        char ch = cryptKey[idx];
                        secIvStr.AppendChar(ch);
                    }

                    key = cryptor.GenerateKey(secStr);
                    iv = cryptor.GenerateIV(secIvStr);
                }
            }
        }
    }
}
