/*
 * Acts as a front for company data: it picks a storage backend when it is constructed and forwards
 * the work to it. The constructor reads the StorageType app setting and calls Init. Init builds
 * the matching ICompanyData delegate (in memory, JSON file or property store) and loads its data
 * right away. Most public members pass straight through to that delegate, and StorageType can swap
 * it at run time. SaveAsJson hands a given list to a separate, temporary JSON delegate and leaves
 * the active one as it is.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

using Lannetra.LxInformationService.Resources.Helper;
using Lannetra.LxInformationService.Resources.Representation;
using Valvavel.Core.Diagnostics;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.LxInformationService.Resources.Data
{
    public class CompanyData : ICompanyData
    {
        /// <summary>
        /// Read by CompanyList and Get only when no delegate is set.
        /// </summary>
        private List<CompanyRepresentation> _companyList = new List<CompanyRepresentation>();

        /**
        ** Log
        **/
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        /**
        ** Singleton Pattern
        **/
        private static CompanyData _instance = null;
        public static CompanyData Instance
        {
            get
            {
                // Built on first access and reused afterwards; the constructor is public, so other
                // instances can also be created directly.
                if(_instance == null)
                {
                    _instance = new CompanyData();
                }
                return _instance;
            }
        }

        /**
        * \Desc Delegate die eigentlichen Aufgaben
        **/
        private ICompanyData _delegate;
        /**
        * \Desc Art der Datenspeicherung
        **/
        private CompanyDataStorageType _dataStorageTypeType;

        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public CompanyData()
        {
            try
            {
                //default
                string theType = ConfigurationManager.AppSettings["StorageType"];
                CompanyDataStorageType theTypeOfDataStore;
                // Parsing ignores case, so for example 'jsonfile' selects JsonFile. A missing,
                // empty or unparsable value goes to the else branch and falls back to InMemory.
                if (!string.IsNullOrEmpty(theType) && Enum.TryParse<CompanyDataStorageType>(theType, true, out theTypeOfDataStore))
                {
                    Init(theTypeOfDataStore);
                }
                else
                {
                    ValvavelLogger.Warn("AppSetting: '" + theType + "' invlid use InMemory data.");
                    Init(CompanyDataStorageType.InMemory);
                }

            }
            catch(Exception exc)
            {
                // Any exception, including one raised inside Init, is logged with its stack trace
                // and rethrown. Constructing the object therefore fails, and so does the first
                // Instance access.
                ValvavelLogger.Error(exc, "Error init Company Data: " + exc.Message + "\r\n" + exc.StackTrace);
                throw;
            }
        }
        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public void ChangeDataListTo(List<CompanyRepresentation> list)
        {
            _delegate.ChangeDataListTo(list);
        }
        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public void LoadData()
        {
            _delegate.LoadData();
        }
        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public void SaveData()
        {
            _delegate.SaveData();
        }
        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public List<CompanyRepresentation> CompanyList()
        {
            // Init either sets a delegate or throws, so after a successful constructor this branch
            // is the one taken.
            if(_delegate != null)
            {
                return _delegate.CompanyList();
            }

            return _companyList;
        }
        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public CompanyRepresentation Get(string application, string id)
        {
            if(_delegate != null)
            {
                return _delegate.Get(application, id);
            }
            else
            {
                // A match needs both the id, checked through CompareId, and the exact application
                // name.
                return _companyList.FirstOrDefault(c => c.CompareId(id) && c.application.Equals(application));
            }
        }

        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public void Add(string name, string folder, bool isSample, string application)
        {
            _delegate.Add(name, folder, isSample, application);
        }

        public void AddDemoData()
        {
            var theSpecialDelegate = _delegate as CompanyDataMemory;
            // Demo data exists only for the in-memory backend; for the JSON and property store
            // backends this call does nothing.
            if (theSpecialDelegate != null)
            {
                theSpecialDelegate.AddDemoData();
            }
        }

        /******************************************************
        **** DataStorageType
        ******************************************************/
        public CompanyDataStorageType StorageType
        {
            get
            {
                return _dataStorageTypeType;
            }
            set
            {
                // Setting the current value is a no-op and does not reload. A new value rebuilds
                // the delegate and reloads data through Init, which already stores the type. If
                // Init throws for an unknown value, both the old delegate and the old type are
                // kept.
                if(_dataStorageTypeType != value)
                {
                    Init(value);
                }
                _dataStorageTypeType = value;
            }
        }

        public string StorageInfo
        {
            get
            {
                // The text comes from whichever delegate is active; nothing is computed here.
                return _delegate.StorageInfo;
            }
        }
        
        /*****************************************************
        **** PRIVATE
        *****************************************************/
        private void Init(CompanyDataStorageType type)
        {
            // Each case replaces the previous delegate; nothing here saves the old one first.
            switch(type)
            {
                case CompanyDataStorageType.InMemory:
                        _delegate = new CompanyDataMemory();
                        break;
                case CompanyDataStorageType.JsonFile:
                    {
                        // Without a DataFileName setting, the JSON case uses the in-memory
                        // backend, while the stored type still reads JsonFile.
                        string dataFileName = ConfigurationManager.AppSettings["DataFileName"];
                        //Falls nicht konfiguriert, dann fallback InMemory
                        if(string.IsNullOrEmpty(dataFileName))
                        {
                            _delegate = new CompanyDataMemory();
                        }
                        else
                        {
                            _delegate = new CompanyDataJSON(dataFileName);
                        }
                        break;
                    }
                case CompanyDataStorageType.PropertyStore:
                        _delegate = new CompanyDataPropertyStore();
                        break;
                default:
                        throw new ArgumentException("Unknown type for CompanyData storage:" + type);
            }
            // The type is recorded before loading, so StorageType already reports the new value if
            // LoadData throws.
            _dataStorageTypeType = type;
            LoadData();
        }
        
        /*****************************************************
        **** PUBLIC
        *****************************************************/
        public void SaveAsJson(List<CompanyRepresentation> toList, string fileName)
        {
            // An explicit file name wins, and the DataFileName setting is consulted only when the
            // argument is null or empty. For example, SaveAsJson(list, "") uses the configured
            // file.
            string dataFileName = fileName;
            if (string.IsNullOrEmpty(dataFileName))
            {
                dataFileName = ConfigurationManager.AppSettings["DataFileName"];
            }

            if (string.IsNullOrEmpty(dataFileName))
            {
                // Reached only when both the argument and the setting are null or empty.
                throw new Exception("App Settings 'DataFileName' not set, filename is also empty.");
            }
            else
            {
                // A fresh JSON delegate is used, so the active delegate and StorageType stay
                // unchanged.
                var theJsonDelegate = new CompanyDataJSON(dataFileName);
                theJsonDelegate.ChangeDataListTo(toList);
            } 
        }

    }
}
