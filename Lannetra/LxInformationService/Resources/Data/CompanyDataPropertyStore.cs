/*
 * Keeps company records in memory and persists them, per application, to the stores listed by the
 * PropertyStoreHelper singleton. LoadData clears the list and rebuilds it from each available
 * store: it reads CompanyCount, then Company0, Company1 and so on as JSON. SaveData writes the
 * list back in the same layout, filtered by application. Loading also copies the display name,
 * paths and an available flag onto each store's application object. The constructor registers the
 * new instance as the helper's DataStore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lannetra.Components.PropertyStore;
using Lannetra.LxInformationService.Resources.Helper;
using Lannetra.LxInformationService.Resources.Representation;
using Valvavel.Core.Diagnostics.Logging;
using Newtonsoft.Json;

namespace Lannetra.LxInformationService.Resources.Data
{
    /// <summary>
    ///     Zugriff auf CompanyData-Daten, die in einem PropertyStore gehalten werden.
    /// </summary>
    internal class CompanyDataPropertyStore : ICompanyData
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        private readonly PropertyStoreHelper _propertyStore;

        private List<CompanyRepresentation> _companyList = new List<CompanyRepresentation>();

        public CompanyDataPropertyStore()
        {
            _propertyStore = PropertyStoreHelper.Instance;
            PropertyStoreHelper.Instance.DataStore = this;
        }

        /// <summary>
        ///     Zugriffsmethoden auf die interne Daten-Liste, die auch Serialisiert und gespeichert wird
        /// </summary>
        /// <returns></returns>
        public List<CompanyRepresentation> CompanyList()
        {
            // Initialisation of missing stores is requested on every call; this method itself
            // neither reloads nor copies the list it returns.
            PropertyStoreHelper.Instance.InitNotAvailablePropertyStores();
            return _companyList;
        }

        /// <summary>
        ///     Anwendung + Firma auf Basis des Hashwerts finden
        /// </summary>
        /// <param name="application"></param>
        /// <param name="id">Hashwert</param>
        /// <returns></returns>
        public CompanyRepresentation Get(string application, string id)
        {
            return _companyList.FirstOrDefault(c => c.CompareId(id) && application.Equals(c.application));
        }

        /// <summary>
        ///     Liste austauschen. Wird von mehreren GetCompanyDataForApplication-Aufrufen benötigt
        ///     und von den Unittests
        /// </summary>
        /// <param name="list"></param>
        public void ChangeDataListTo(List<CompanyRepresentation> list)
        {
            // The list is swapped before the write, so if ChangeOrCreateProperty throws, the new
            // list is already in place.
            _companyList = list;
            SaveData();
        }

        /// <summary>
        ///     Laden der Daten aus allen PropertyStore-Pfaden
        /// </summary>
        public void LoadData()
        {
            // Clearing first means unreadable stores leave no stale entries. The list object stays
            // the same, so references obtained from CompanyList remain current.
            _companyList.Clear();

            foreach (var pH in _propertyStore.PropertyStores)
            {
                LoadDataForApplication(pH);
            }
        }

        private void LoadDataForApplication(PropertyStoreHolder holder)
        {
            // Stores flagged unavailable are skipped silently; an available store without an
            // initialised PropertyStore is skipped with a warning.
            if (holder.PropertyStoreAvailable == false)
            {
                return;
            }
            if (holder.PropertyStore == null)
            {
                ValvavelLogger.Warn("PropertyStore for '" + holder.Application.application + "' not inited on path '" +
                               holder.PropertyStorePath + "'");
                return;
            }

            var path = holder.GetPropertyStorePath();
            // A null result or a value that is not an integer stops loading this store.
            var companyCountValue = _propertyStore.CheckProperty(path, "CompanyCount", holder.PropertyStore, "-1");
            var companyCount = -1;
            if (companyCountValue == null ||
                int.TryParse(companyCountValue.Value.ToString(), out companyCount) == false)
            {
                ValvavelLogger.Warn("Connot load CompanyDataPropertyStore 'CompanyCount' not found or not parseable to integer.");
                return;
            }
            // A negative count, such as -1, adds nothing from this store. A count of 0 passes this
            // check but loads no companies.
            if (companyCount < 0)
            {
                ValvavelLogger.Info("Connot load CompanyDataPropertyStore 'CompanyCount' for '" + holder.Application.application +
                               "' not found or not parseable to integer.");
                return;
            }

            ProcessAllCompaniesInPropertyStore(holder, companyCount, path);
        }

        private void ProcessAllCompaniesInPropertyStore(PropertyStoreHolder holder,
            int companyCount, string path)
        {
            // Indices run from 0 to companyCount - 1, and a missing, empty or broken entry is
            // skipped so the rest still load. For example, CompanyCount 3 with Company1 absent
            // yields Company0 and Company2.
            for (var i = 0; i < companyCount; i++)
            {
                try
                {
                    var property = _propertyStore.CheckProperty(path, "Company" + i, holder.PropertyStore, "");
                    if (property != null && string.IsNullOrEmpty(property.Value.ToString()) == false)
                    {
                        FillAndAddCompanyObject(holder, property);
                    }
                    else
                    {
                        ValvavelLogger.Warn("CompanyDataPropertyStore not found 'Company" + i + "'");
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged, and the loop goes on with the next index.
                    ValvavelLogger.Warn("Error load CompanyDataPropertyStore 'Company" + i + "': " + ex.Message);
                }
            }
        }

        private void FillAndAddCompanyObject(PropertyStoreHolder holder,
            PropertyRepresentation rep)
        {
            // The application is always overwritten with the store's own name, so the JSON cannot
            // move a company to another store.
            var tempRep = JsonConvert.DeserializeObject<CompanyRepresentation>(rep.Value.ToString());
            tempRep.application = holder.Application.application;
            if (string.IsNullOrEmpty(tempRep.applicationDisplayName))
            {
                tempRep.applicationDisplayName = holder.ApplicationDisplayNameFromRegistry;
            }
            // Every company loaded overwrites the application's display name, so the last one read
            // wins; dataPath and dbPath follow the same rule, except that null values leave them
            // unchanged.
            holder.Application.applicationDisplayName = tempRep.applicationDisplayName;
            // Wenn der Datenpfad nicht aus dem Property-Path kommt, dann aus den Firmendaten
            if (tempRep.dataPath != null)
            {
                holder.Application.dataPath = tempRep.dataPath;
            }
            // Wenn der DBPfad nicht aus dem Property-Path kommt, dann aus den Firmendaten
            if (tempRep.dbPath != null)
            {
                holder.Application.dbPath = tempRep.dbPath;
            }
            // One parsed company is enough to mark the application available.
            holder.Application.available = true;
            _companyList.Add(tempRep);
        }

        /// <summary>
        ///     Komplette Datenliste an allen im Installationsverzeichnis vorhandenen Pfaden neu abspeichern.
        /// </summary>
        public void SaveData()
        {
            // Every store receives only the companies of its own application; stores without an
            // initialised PropertyStore are skipped.
            foreach (var pH in _propertyStore.PropertyStores)
            {
                // Nothing is written for uninitialised stores.
                if (pH.PropertyStore == null)
                {
                    continue;
                }
                // The static string.Equals tolerates null on either side. Companies whose
                // application matches no store are never written.
                var companies = _companyList.Where(c => string.Equals(pH.Application.application, c.application)).ToList();
                var path = pH.GetPropertyStorePath();
                // Entries beyond the new count are not deleted, but LoadData reads only up to
                // CompanyCount. For example, shrinking from 5 to 3 leaves Company3 and Company4 in
                // the store unread.
                ChangeOrCreateProperty(pH.Application.application, "CompanyCount", companies.Count.ToString(),
                    path);
                for (var i = 0; i < companies.Count; i++)
                {
                    ChangeOrCreateProperty(pH.Application.application, "Company" + i,
                        JsonConvert.SerializeObject(companies[i]), path);
                }
            }
        }

        private void ChangeOrCreateProperty(string application, string name, string value, string path)
        {
            try
            {
                // First picks the first holder with this application name and throws if there is
                // none; that exception is logged and rethrown.
                var pValue = PropertyValue.Create(path, value, null, null);
                _propertyStore.PropertyStores.First(h => h.Application.application.Equals(application))
                    .PropertyStore.GetOrCreateProperty(name, pValue).SetValue(pValue);
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "Error save property '" + name + "':" + ex.Message);
                throw;
            }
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
            // Only the in-memory list changes; nothing reaches a store until SaveData or
            // ChangeDataListTo runs.
            _companyList.Add(new CompanyRepresentation
            {
                name = name,
                folder = folder,
                samplecompany = isSample,
                application = application
            });
        }

        /// <summary>
        /// An welche Stellen wird gespeichert?
        /// </summary>
        public string StorageInfo
        {
            get
            {
                // Each available store's application name is followed by ", ", so stores A and B
                // give "A, B, ", and the result is empty when no store is available.
                var sb = new StringBuilder();
                foreach (var h in _propertyStore.PropertyStores)
                {
                    if (h.PropertyStoreAvailable)
                    {
                        sb.Append(h.Application.application).Append(", ");
                    }
                }
                return sb.ToString();
            }
        }
    }
}
