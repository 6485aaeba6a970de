namespace EBalanceData
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    using EBalanceCommon.Controls;

    using EBalanceData.Common;
    using EBalanceData.Configuration;
    using EBalanceData.Repositories;

    /// <summary>
    /// Ermittelt alle Konstante aus der EBalanceBasic.xml
    /// </summary>
    public static class BasicData
    {
        /// <summary>
        /// Hauptprogramm-Name
        /// </summary>
        private static string _application;

        /// <summary>
        /// Demo-Flag
        /// </summary>
        private static bool _isDemo;

        /// <summary>
        /// Firmen-Name
        /// </summary>
        private static string _companyName;

        /// <summary>
        /// Firmen-ID
        /// </summary>
        private static string _companyId;

        /// <summary>
        /// Firmen-Id-GUID
        /// </summary>
        private static string _guid;

        /// <summary>
        /// Stammdatenanlage-Wirtschaftsjahr
        /// </summary>
        private static int _basicYear;

        /// <summary>
        /// Wirtschaftsjahr
        /// </summary>
        private static string _fiscalYear;

        /// <summary>
        /// Beginn Wirtschaftsjahr
        /// </summary>
        private static DateTime _fiscalYearBegin;

        /// <summary>
        /// Ende Wirtschaftsjahr
        /// </summary>
        private static DateTime _fiscalYearEnd;

        /// <summary>
        /// Konto-Kontenrahmen
        /// </summary>
        private static string _accountChart;

        /// <summary>
        /// Datenverzeichnis für Datensicherung
        /// </summary>
        private static string _dataPath;

        /// <summary>
        /// Dictionary für Versions- und Datumsangaben aus Wirtschaftsjahr
        /// </summary>
        private static Dictionary<int, string[]> _dictionaryVersion;

        /// <summary>
        /// Dictionary für Datumsangaben aus Taxonomie-Version
        /// </summary>
        private static Dictionary<string, string> _dictionaryTaxonomyVersion;

        /// <summary>
        ///  Initializes static members of the <see cref="BasicData" /> class.
        /// </summary>
        static BasicData()
        {
            // The type initializer throws CriticalException if EBalanceBasic.xml is missing, so
            // the first access to any member of BasicData fails and the type stays unusable for
            // the process.
            ReadBasicInformation();
            FillDictionaries();
        }

        /// <summary>
        /// Property CompanuName
        /// </summary>
        public static string CompanyName
        {
            get { return _companyName; }
        }

        /// <summary>
        /// Property Application
        /// </summary>
        public static string Application
        {
            get { return _application; }
        }

        /// <summary>
        /// Property IsDemo
        /// </summary>
        public static bool IsDemo
        {
            get { return _isDemo; }
        }

        /// <summary>
        /// Property CompanyId
        /// </summary>
        public static string CompanyId
        {
            get { return _companyId; }
        }

        /// <summary>
        /// Property CompnayGUID
        /// </summary>
        public static string Guid
        {
            get { return _guid; }
        }

        /// <summary>
        /// Property BasicYear
        /// </summary>
        public static int BasicYear
        {
            get { return _basicYear; }
        }

        /// <summary>
        /// Property FiscalYear
        /// </summary>
        public static string FiscalYear
        {
            get { return _fiscalYear; }
        }

        /// <summary>
        /// Property FiscalYearBegin
        /// </summary>
        public static DateTime FiscalYearBegin
        {
            get { return _fiscalYearBegin; }
        }

        /// <summary>
        /// Property FiscalYearEnd
        /// </summary>
        public static DateTime FiscalYearEnd
        {
            get { return _fiscalYearEnd; }
        }

        /// <summary>
        /// Property AccountChart
        /// </summary>
        public static string AccountChart
        {
            get { return _accountChart; }
        }

        /// <summary>
        /// Property DataPath
        /// </summary>
        public static string DataPath
        {
            get { return _dataPath; }
        }

        /// <summary>
        /// Titelbereich des Eröffnungsbilanz-Sachkonten-Reports
        /// </summary>
        public static string ReportTitle
        {
            get
            {
                string title = "";
                string companyName = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.company.id.name").ToString();
                string street = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.company.id.location.street").ToString();
                string houseNo = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.company.id.location.houseNo").ToString();
                string zipCode = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.company.id.location.zipCode").ToString();
                string city = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.company.id.location.city").ToString();
                title = companyName;
                // House number is only appended after a street, and city only after a zip code, so
                // a lone house number or city is dropped.
                if (!string.IsNullOrEmpty(street))
                {
                    title = title + ", " + street;
                    if (!string.IsNullOrEmpty(houseNo))
                    {
                        title = title + " " + houseNo;
                    }
                }

                if (!string.IsNullOrEmpty(zipCode))
                {
                    title = title + ", " + zipCode;
                    if (!string.IsNullOrEmpty(city))
                    {
                        title = title + " " + city;
                    }
                }

                return title;
            }
        }

        /// <summary>
        /// Subtitelbereich des Eröffnungsbilanz-Sachkonten-Reports
        /// </summary>
        public static string ReportSubtitle
        {
            get
            {
                string subTitle = "";

                // StatementType = eBilanz/Handelsbilanz/steuerliche Gewinnermittlung
                string statementType = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.report.id.statementType").ToString();
                subTitle += statementType;
                string closingDate = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.report.period.balSheetClosingDate").ToString();
                subTitle = subTitle + " zum " + closingDate;
                string standard = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.report.id.accountingStandard").ToString();
                subTitle = subTitle + " (" + standard + ")";

                // Specificfaction (z.B. Finanzinstitut HGB); sparse tag; nur bei Finanzinstitut gefüllt
                string specificfaction = GcdElementsRepository.Instance.GetGcdElement(
                    "de-gcd_genInfo.report.id.specialAccountingStandard", string.Empty).ToString();

                // Specificfaction (z.B. Finanzinstitut HGB); sparse tag; nur bei Finanzinstitut gefüllt
                string specificfactionVersion = GcdElementsRepository.Instance.GetGcdElement(
                    "de-gcd_genInfo.report.id.specialAccountingStandardVersion", string.Empty).ToString();

                // " mit " and the two values are appended always, so when the special standard
                // tags are empty the subtitle ends with " mit  ".
                subTitle = subTitle + " mit " + specificfaction + " " + specificfactionVersion;
                return subTitle;
            }
        }

        /// <summary>
        /// Dictionary mit Config-Daten "Version Taxonomie", "Zeitpunkt Taxonomie-Version", "Kurzbezeichnung Taxonomie" füllen.
        /// Erlaubte Jahre (BasicYear): 2012-2018.
        /// </summary>
        private static void FillDictionaries()
        {
            // Filled only once; Reset calls this again but the existing tables are kept.
            if (_dictionaryVersion == null)
            {
                _dictionaryVersion = new Dictionary<int, string[]>();
                // Each array is {taxonomy version, version date, short name}; the indexes 0, 1 and
                // 2 used by the properties below depend on this order.
                _dictionaryVersion.Add(2012, new[] { "5.1", "2012-06-01", "Kerntaxonomie 5.1" });
                // 2012 and 2013 share taxonomy 5.1.
                _dictionaryVersion.Add(2013, new[] { "5.1", "2012-06-01", "Kerntaxonomie 5.1" });
                _dictionaryVersion.Add(2014, new[] { "5.2", "2013-04-30", "Kerntaxonomie 5.2" });
                _dictionaryVersion.Add(2015, new[] { "5.3", "2014-04-02", "Kerntaxonomie 5.3" });
                _dictionaryVersion.Add(2016, new[] { "5.4", "2015-04-03", "Kerntaxonomie 5.4" });
                _dictionaryVersion.Add(2017, new[] { "6.0", "2016-04-01", "Kerntaxonomie 6.0" });
                _dictionaryVersion.Add(2018, new[] { "6.1", "2017-04-01", "Kerntaxonomie 6.1" });
            }

            if (_dictionaryTaxonomyVersion == null)
            {
                _dictionaryTaxonomyVersion = new Dictionary<string, string>();
                _dictionaryTaxonomyVersion.Add("5.1", "2012-06-01");
                _dictionaryTaxonomyVersion.Add("5.2", "2013-04-30");
                _dictionaryTaxonomyVersion.Add("5.3", "2014-04-02");
                _dictionaryTaxonomyVersion.Add("5.4", "2015-04-03");
                _dictionaryTaxonomyVersion.Add("6.0", "2016-04-01");
                _dictionaryTaxonomyVersion.Add("6.1", "2017-04-01");
            }
        }

        /// <summary>
        /// Rückgabe der Eintrege (Version Taxonomie, Zeitpunkt Taxonomie-Version, Kurzbezeichnung Taxonomie) aus der Dictionary
        /// 
        /// Bei unbekanntem BasicYear oder ungültigem Index wird ein Leerstring zurückgegeben.
        /// </summary>
        /// <param name="index">Index del Dictionary-Arrays</param>
        /// <returns>Dictionary-Array-Element</returns>
        private static string DictionaryEntryFromBasicYear(int index)
        {
            string entry = string.Empty;
            // A BasicYear outside 2012 to 2018 yields an empty string, which
            // IsVersionFromBasicYearFailed reports as a failure.
            if (_dictionaryVersion.ContainsKey(BasicYear))
            {
                string[] entrys = _dictionaryVersion[BasicYear];
                if (index >= 0 && index < entrys.Length)
                {
                    entry = _dictionaryVersion[BasicYear][index];
                }
            }

            return entry;
        }

        /// <summary>
        /// Gibt dem Jahr entsprechende Taxonomie-Version (String) aus _dictionaryVersion-Array zurück
        /// </summary>
        public static string VersionFromBasicYear
        {
            get
            {
                return DictionaryEntryFromBasicYear(0);
            }
        }

        /// <summary>
        /// Gibt dem BasicYear entsprechendes Datum der Taxonomie-Version (String) aus dem _dictionaryVersion-Array zurück
        /// </summary>
        public static string VersionDateFromBasicYear
        {
            get
            {
                return DictionaryEntryFromBasicYear(1);
            }
        }

        /// <summary>
        /// Gibt dem Jahr entsprechende Kurzbezeichnung der Taxonomie (String) aus _dictionaryVersion-Array zurück
        /// </summary>
        public static string VersionNameFromBasicYear
        {
            get
            {
                return DictionaryEntryFromBasicYear(2);
            }
        }

        /// <summary>
        /// Taxonomie-Datum (String) aus _dictionaryTaxonomyVersion ermitteln (Formatierung YYYY-MM-DD)
        /// </summary>
        public static string TaxonomyDateVersion
        {
            get
            {
                // Looks up by the version chosen in the user configuration, not by BasicYear; e.g.
                // "5.3" gives "2014-04-02", an unknown version gives an empty string.
                if (_dictionaryTaxonomyVersion.ContainsKey(UserConfiguration.Instance.TaxonomyVersion))
                {
                    return _dictionaryTaxonomyVersion[UserConfiguration.Instance.TaxonomyVersion];
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gibt zurück ob dem Jahr entsprechende Taxonomie-Version (string) im _dictionaryVersion-Array fehlt
        /// </summary>
        public static bool IsVersionFromBasicYearFailed
        {
            get
            {
                return string.IsNullOrEmpty(VersionFromBasicYear);
            }
        }

        /// <summary>
        /// Reset
        /// </summary>
        public static void Reset()
        {
            ReadBasicInformation();
            FillDictionaries();
        }

        /// <summary>
        /// Properties initialisieren
        /// </summary>
        private static void ReadBasicInformation()
        {
            // E-Bilanz Anwendung liefert Basis-Daten (BasicData.xml wird immer neu erzeugt =>  Copy -Overwrite = true).
            System.Xml.Linq.XDocument doc = FilesManager.GetBasicData();

            if (doc != null)
            {
                // Element lesen...
                _application = FilesManager.GetElementValue(doc, "Application");
                // Only the exact value "1" marks a demo; any other or missing value means false.
                _isDemo = FilesManager.GetElementValue(doc, "IsDemo") == "1";
                _companyName = FilesManager.GetElementValue(doc, "CompanyName");
                _companyId = FilesManager.GetElementValue(doc, "CompanyId");
                _guid = FilesManager.GetElementValue(doc, "GUID");
                _accountChart = FilesManager.GetElementValue(doc, "AccountsChart");
                _dataPath = FilesManager.GetElementValue(doc, "DataPath");

                // BasicYear, FiscalYearBegin and FiscalYearEnd must be present and in exact format
                // (an integer and "dd.MM.yyyy", e.g. "31.12.2016"), otherwise parsing throws.
                _basicYear = int.Parse(FilesManager.GetElementValue(doc, "BasicYear"), CultureInfo.InvariantCulture);
                _fiscalYear = FilesManager.GetElementValue(doc, "FiscalYear");
                _fiscalYearBegin = DateTime.ParseExact(FilesManager.GetElementValue(doc, "FiscalYearBegin"), "dd.MM.yyyy", CultureInfo.InvariantCulture);
                _fiscalYearEnd = DateTime.ParseExact(FilesManager.GetElementValue(doc, "FiscalYearEnd"), "dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
            else
            {
                throw new CriticalException(
                    string.Format(CultureInfo.CurrentCulture, Resources.Resource.File_Not_Found, "EBalanceBasic.xml") + "\n\n" +
                    Resources.Resource.Close_App_Message);
            }
        }

        /// <summary>
        /// Check Basisdaten (Rückgabe true in Ordnung, false NOK)
        /// </summary>
        /// <returns>Check-Ergebnis</returns>
        public static bool CheckBasicInformation()
        {
            // Startup is refused when no taxonomy entry exists for the BasicYear.
            if (!IsVersionFromBasicYearFailed)
            {
                return true;
            }

            CustomMessageBox.Show("Bei Fertigstellung dieses Programms lag die Taxonomie\n" +
                "für dieses Wirtschaftsjahr noch nicht vor.\n\n" +
                "Die E-Bilanz Zentrale kann nicht gestartet werden.",
                FilesManager.GetApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Error, FormStartPosition.CenterScreen);

            return false;
        }
    }
}
