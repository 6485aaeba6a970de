/*
 * Keeps company records in a plain list in process memory as one ICompanyData implementation;
 * LoadData and SaveData do nothing, so the data lasts only as long as the process. AddDemoData
 * fills the list with fixed sample entries and registers three application names in the
 * ApplicationNameData singleton. Because it appends, calling it twice duplicates every entry. Get
 * matches by application plus CompanyRepresentation.CompareId. CompanyList hands out the live
 * list, so callers that change it change the store.
 */
using System.Collections.Generic;
using System.Linq;
using Lannetra.LxInformationService.Resources.Representation;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.LxInformationService.Resources.Data
{
    /// <summary>
    ///     Zugriff auf Company-Daten, die im RAM gehalten werden.
    /// </summary>
    internal class CompanyDataMemory : ICompanyData
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// This is the only store for all companies. It is not readonly because ChangeDataListTo
        /// replaces it with the caller's list.
        /// </summary>
        private List<CompanyRepresentation> _companyList = new List<CompanyRepresentation>();

        /// <summary>
        ///     Testdaten für die Demoversion im RAM anlegen
        /// </summary>
        public void AddDemoData()
        {
            // The sample entries differ in which paths are set: some have both dataPath and
            // dbPath, others only one, and the same name appears under several applications.
            _companyList.Add(new CompanyRepresentation
            {
                name = "Maier",
                folder = "F1",
                application = "Tallatix professional",
                applicationDisplayName = "Tallatix premium",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data",
                dbPath = @"H:\OnlyDummyData\NNN\Db"
            });
            _companyList.Add(new CompanyRepresentation
            {
                name = "Maier",
                folder = @"00000001",
                application = "Buchhalter",
                applicationDisplayName = "Tallatix buchhalter",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data"
            });
            _companyList.Add(new CompanyRepresentation
            {
                name = "Tallatix",
                folder = @"00000002",
                samplecompany = false,
                application = "Tallatix professional",
                applicationDisplayName = "Tallatix premium",
                dbPath = @"H:\OnlyDummyData\NNN\Db"
            });
            _companyList.Add(new CompanyRepresentation
            {
                name = "Lannetra",
                folder = "F3",
                application = "Tallatix professional",
                applicationDisplayName = "Tallatix premium",
                samplecompany = false,
                dataPath = @"H:\OnlyDummyData\NNN\Data",
                dbPath = @"H:\OnlyDummyData\NNN\Db"
            });
            _companyList.Add(new CompanyRepresentation
            {
                name = "Dummy",
                folder = "F4",
                application = "Tallatix professional",
                applicationDisplayName = "Tallatix premium",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data",
                dbPath = @"H:\OnlyDummyData\NNN\Db"
            });
            _companyList.Add(new CompanyRepresentation
            {
                name = "Dummy",
                folder = @"00000004",
                application = "Buchhalter",
                applicationDisplayName = "Tallatix buchhalter",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data"
            });
            _companyList.Add(new CompanyRepresentation
            {
                name = "A und B GmbH",
                folder = @"00000005",
                application = "Buchhalter",
                applicationDisplayName = "Tallatix buchhalter",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data"
            });
            _companyList.Add(new CompanyRepresentation
            {
                name = "A und B AG",
                folder = @"00000006",
                application = "Buchhalter",
                applicationDisplayName = "Tallatix buchhalter",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data"
            });
            // The name and folder repeat an earlier entry under another application; only the
            // application differs, and Get checks that alongside the id.
            _companyList.Add(new CompanyRepresentation
            {
                name = "Maier",
                folder = @"00000001",
                application = "Faktura plus",
                applicationDisplayName = "Tallatix warenwirtschaft",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data"
            });
            // Folder "00000002" also appears under "Tallatix professional"; the application keeps
            // the two distinct.
            _companyList.Add(new CompanyRepresentation
            {
                name = "A und B AG",
                folder = @"00000002",
                application = "Faktura plus",
                applicationDisplayName = "Tallatix warenwirtschaft",
                samplecompany = true,
                dataPath = @"H:\OnlyDummyData\NNN\Data"
            });

            // Each InitAndAdd call returns an object whose applicationDisplayName is set on it at
            // once; false is passed for all three names.
            ApplicationNameData.Instance.InitAndAdd("Buchhalter", false).applicationDisplayName =
                "Tallatix buchhalter";
            ApplicationNameData.Instance.InitAndAdd("Faktura plus", false).applicationDisplayName =
                "Tallatix warenwirtschaft";
            ApplicationNameData.Instance.InitAndAdd("Tallatix premium", false).applicationDisplayName =
                "Tallatix warenwirtschaft";
        }

        /// <summary>
        ///     Zugriffsfunktion auf die ganze Liste
        /// </summary>
        /// <returns></returns>
        public List<CompanyRepresentation> CompanyList()
        {
            // Returns the live list, not a copy: adding or removing through the result changes
            // what Get and later calls see.
            return _companyList;
        }

        /// <summary>
        ///     Anwendung + Firma anhand des Hashwerts finden
        /// </summary>
        /// <param name="application"></param>
        /// <param name="id">Hashwert</param>
        /// <returns></returns>
        public CompanyRepresentation Get(string application, string id)
        {
            // The application comparison is exact and case-sensitive, and FirstOrDefault yields
            // default when nothing matches. A null application throws only once an entry passes
            // CompareId, because && skips the application check otherwise.
            return _companyList.FirstOrDefault(c => c.CompareId(id) && application.Equals(c.application));
        }

        /// <summary>
        ///     Liste austauschen. Wird für Unittest benötigt
        /// </summary>
        /// <param name="list"></param>
        public void ChangeDataListTo(List<CompanyRepresentation> list)
        {
            // Swaps in the caller's list by reference, with no copy and no save, so later changes
            // the caller makes show up here.
            _companyList = list;
        }

        /// <summary>
        ///     Im Memory gibt es kein LoadData
        /// </summary>
        public void LoadData()
        {
        }

        /// <summary>
        ///     Im Memory gibt es kein SaveData
        /// </summary>
        public void SaveData()
        {
        }

        /// <summary>
        /// Fügt manuell eine Firma hinzu
        /// </summary>
        /// <param name="name"></param>
        /// <param name="folder"></param>
        /// <param name="isSample"></param>
        /// <param name="application"></param>
        public void Add(string name, string folder, bool isSample, string application)
        {
            // Appends without a duplicate check and leaves the display name and paths unset.
            _companyList.Add(new CompanyRepresentation
            {
                name = name,
                folder = folder,
                samplecompany = isSample,
                application = application
            });
        }

        /// <summary>
        /// Returns only the storage kind; the property store variant lists its application names
        /// instead.
        /// </summary>
        public string StorageInfo
        {
            get { return "Memory"; }
        }
    }
}
