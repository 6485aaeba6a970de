/*
 * Keeps company entries in an in-memory list backed by a JSON file whose path is given at
 * construction. LoadData replaces the list with the file's contents, and SaveData writes the list
 * back. ChangeDataListTo replaces the list and saves it in one step, while Add changes memory only
 * until the next SaveData.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lannetra.LxInformationService.Resources.Representation;
using Valvavel.Core.Diagnostics.Logging;
using Newtonsoft.Json;

namespace Lannetra.LxInformationService.Resources.Data
{
    class CompanyDataJSON : ICompanyData
    {
        // ReSharper disable once InconsistentNaming
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        private List<CompanyRepresentation> _companyList = new List<CompanyRepresentation>();

        public CompanyDataJSON(string v)
        {
            DataFileName = v;
            ValvavelLogger.Debug("CompanyData use json file: " + DataFileName);
        }

        public string DataFileName { get; set; }


        public List<CompanyRepresentation> CompanyList()
        {
            // Returns the live list, not a copy, so changes a caller makes are written by the next
            // SaveData.
            return _companyList;
        }
        
        public CompanyRepresentation Get(string application, string id)
        {
            // An entry must pass CompareId and also have exactly the same application string. Null
            // is returned when nothing matches, and a null application throws on the Equals call.
            return _companyList.FirstOrDefault(c => c.CompareId(id) && application.Equals(c.application));
        }

        public void ChangeDataListTo(List<CompanyRepresentation> list)
        {
            // The given list becomes the stored list itself and is written to the file at once.
            _companyList = list;
            SaveData();
        }

        public void LoadData()
        {
            // Reads the whole file and replaces the list. A missing file throws from
            // File.ReadAllText and leaves the current list unchanged.
            _companyList = JsonConvert.DeserializeObject<List<CompanyRepresentation>>(File.ReadAllText(DataFileName));
        }

        public void SaveData()
        {
            // Null fields are left out of the JSON instead of being written as null.
            var serializer = new JsonSerializer {NullValueHandling = NullValueHandling.Ignore};
            // FileMode.Create truncates an existing file, so afterwards the file holds only the
            // current list.
            using (var sw = new StreamWriter(new FileStream(DataFileName, FileMode.Create)))
	        {
                using (JsonWriter writer = new JsonTextWriter(sw))
                {
                    serializer.Serialize(writer, _companyList);
                }
	        }
        }

        public void Add(string name, string folder, bool isSample, string application)
        {
            // The entry exists only in memory until SaveData or ChangeDataListTo runs.
            _companyList.Add(new CompanyRepresentation { name = name, folder = folder, samplecompany = isSample, application = application });
        }

        public string StorageInfo
        {
            get { return "JSON File: " + DataFileName; }
        }
    }
}
