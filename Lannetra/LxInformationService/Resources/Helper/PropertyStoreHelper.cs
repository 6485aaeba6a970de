/*
 * Finds installed applications through registry keys and opens a property store in each one's data
 * folder. It then turns the stores' busy flags into the shared application state. Instance creates
 * the singleton, reads the store name from the app settings and builds one holder per application
 * found. InitAndRunPropertyStore then checks the flags and subscribes to property changes. Each
 * change checks the flags again and may reload the company data store. Reading PropertyStores
 * retries stores that could not be opened earlier, and Stop closes the store instances by the same
 * names used to open them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Valvavel.Core.Diagnostics.Logging;
using Lannetra.Components.PropertyStore;
using Lannetra.LxInformationService.Resources.Data;
using Lannetra.LxInformationService.Resources.Representation;
using Microsoft.Win32;

namespace Lannetra.LxInformationService.Resources.Helper
{
    public class PropertyStoreHelper
    {
        // ReSharper disable once InconsistentNaming
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Holds one holder per application found in the registry. It is filled once by
        /// InitInstance, and entries are never removed.
        /// </summary>
        private readonly List<PropertyStoreHolder> _propertyStores = new List<PropertyStoreHolder>();

        #region const/readonly

        /// <summary>
        /// Each name is used as a registry subkey under Tallatix and, appended to the configured
        /// store name, as the property store instance name, so entries must match both exactly.
        /// </summary>
        private static readonly string[] PossibleApplications = new[]
                                                                    {
                                                                        "tallatix professional",
                                                                        "buchhalter",
                                                                        "faktura plus",
                                                                        "faktura pro",
                                                                        "financial office"
                                                                    };

        /// <summary>
        /// Boolean store properties that, when true, mark an application as busy in the same way as
        /// the sync flag.
        /// </summary>
        private static readonly string[] BackupPropertyNames = new[]
                                                                   {
                                                                       "Backup",
                                                                       "Restore",
                                                                       "Update",
                                                                       "Transfer",
                                                                       "Import"
                                                                   };


        /// <summary>
        /// This flag is created or set to true in every store by SetEasyArchiveFlag.
        /// </summary>
        private const string EasyArchiveFlagPropertyName = "EasyInUse";

        #endregion

        private string _propertyStoreName;

        /// <summary>
        /// Makes InitInstance run only once, so later calls do not add duplicate holders.
        /// </summary>
        private bool _inited;

        /// <summary>
        /// This is static and set from outside. SetEasyArchiveFlag does nothing until it is true.
        /// </summary>
        public static bool SelfTestFinished { get; set; }

        /// <summary>
        /// Any exception from setup, the flag check or the subscription is logged, along with its
        /// inner exception, and handed to failedAction instead of propagating. A null failedAction
        /// makes that handling throw.
        /// </summary>
        public void InitAndRunPropertyStore(Action<Exception> failedAction)
        {
            try
            {
                ValvavelLogger.Debug("[PropertyStore] InitAndRunPropertyStore called");

                // This does nothing when Instance has already run it, because _inited is then set.
                InitInstance();

                // The flags are checked before subscribing, so the state matches the stores at
                // startup even if no property changes later.
                CheckSyncInProgress();
                CreateEventWatcher();

                ValvavelLogger.Debug("[PropertyStore] InitAndRunPropertyStore finished");
            }
            catch (Exception e)
            {
                // log stacktrace
                ValvavelLogger.Error("[PropertyStore] InitAndRunPropertyStore failed: " + e.Message + "\r\n" + e.StackTrace);
                if (e.InnerException != null)
                    ValvavelLogger.Error("[PropertyStore] InitAndRunPropertyStore failed: " + e.InnerException.Message + "\r\n" + e.InnerException.StackTrace);

                ValvavelLogger.Error(e, "[PropertyStore] InitAndRunPropertyStore failed");
                failedAction.Invoke(e);
            }
        }

        /// <summary>
        /// Subscribes one handler per holder that is available and has a store.
        /// IsEventWatcherInited stops a second handler being added when
        /// InitNotAvailablePropertyStores calls this again.
        /// </summary>
        private void CreateEventWatcher()
        {
            foreach (var storeHolder in _propertyStores)
            {
                if (!storeHolder.PropertyStoreAvailable || storeHolder.IsEventWatcherInited)
                {
                    continue;
                }

                // A holder marked available but without a store is only warned about and stays
                // unsubscribed, so a later call can try again.
                if (storeHolder.PropertyStore == null)
                {
                    ValvavelLogger.Warn("PropertyStore for '" + storeHolder.Application + "' not inited on path '" +
                                   storeHolder.PropertyStorePath + "'");
                    continue;
                }

                // Any property change checks the busy flags of every store again, not only the
                // store that raised the event.
                storeHolder.PropertyStore.PropertyChanged += (sender, e) =>
                                                                 {
                                                                     try
                                                                     {
                                                                         var property = e.Property;
                                                                         var value = property.GetValue();

                                                                         // A change without a readable value is logged as a
                                                                         // plain update, but the flags are still checked.
                                                                         if (value != null)
                                                                         {
                                                                             ValvavelLogger.Debug("[PropertyStore] '" +
                                                                                             property.Name + "': '" +
                                                                                             value.Value +
                                                                                             "' (user='" +
                                                                                             value.UserName + "')");
                                                                         }
                                                                         else
                                                                         {
                                                                             ValvavelLogger.Debug("[PropertyStore] '" +
                                                                                             property.Name + "': update");
                                                                         }

                                                                         CheckSyncInProgress();

                                                                     // Only properties whose names start with "Company"
                                                                     // reload the company data. Nothing is reloaded while
                                                                     // DataStore is unset.
                                                                     if (DataStore != null && e.Property.Name.StartsWith("Company"))
                                                                     {
                                                                         DataStore.LoadData();
                                                                     }
                                                                     }
                                                                     catch (Exception exception)
                                                                     {
                                                                         // prevent chrash
                                                                         ValvavelLogger.Error("[PropertyStore] error on update: " + exception.Message + "\r\n" + exception.StackTrace);
                                                                     }
                                                                 };

                // The holder is marked only after the handler is attached, so a holder that was
                // skipped can be subscribed on a later call.
                storeHolder.IsEventWatcherInited = true;
            }
        }

        /// <summary>
        /// Walks the available stores in list order. The first true sync or backup-style flag sets
        /// "NotReady" and returns at once. Example: with two stores where the first has Import set
        /// to true, the state becomes NotReady "Sync in progress" and the second store is never
        /// read.
        /// </summary>
        private void CheckSyncInProgress()
        {
            foreach (var propertyStoreHolder in _propertyStores)
            {
                // Holders that are not available are skipped, so they cannot make the state
                // NotReady.
                if (!propertyStoreHolder.PropertyStoreAvailable)
                {
                    continue;
                }
                
                if (propertyStoreHolder.PropertyStore == null)
                {
                    ValvavelLogger.Warn("PropertyStore for '" + propertyStoreHolder.Application + "' not inited on path '" +
                                   propertyStoreHolder.PropertyStorePath + "'");
                    continue;
                }

                // Application busy = SyncInProgress | Backup | Import
                var property = propertyStoreHolder.PropertyStore.GetOrCreateProperty(AutoSyncPropertyStore.SyncInProgressPropertyName.SyncInProgressBool, false);

                if (property != null)
                {
                    var value = property.GetValue();
                    // Only a value whose PropertyType is Boolean and which converts to true counts
                    // as busy. Any other type counts as not busy.
                    if (value != null && value.PropertyType == typeof(Boolean) && (Boolean)value)
                    {
                        // The description is the same whether the sync flag or a backup-style flag
                        // triggered it.
                        ApplicationStateData.Instance.Change("NotReady", "Sync in progress");
                        return;
                    }
                    ValvavelLogger.Debug("[PropertyStore] SyncInProgressBool = false");
                }
                else
                {
                    ValvavelLogger.Debug("[PropertyStore] SyncInProgressBool not found");
                }

                foreach (string name in BackupPropertyNames)
                {
                    // The property variable is reused for each name, and the same test is applied
                    // to each flag in array order.
                    property = propertyStoreHolder.PropertyStore.GetOrCreateProperty(name, false);

                    if (property != null)
                    {
                        var value = property.GetValue();
                        if (value != null && value.PropertyType == typeof(Boolean) && (Boolean)value)
                        {
                            ValvavelLogger.Debug("[PropertyStore] " + name + " = true");
                            // This gives the same NotReady text as the sync flag, so the state
                            // does not show which flag was set.
                            ApplicationStateData.Instance.Change("NotReady", "Sync in progress");
                            return;
                        }
                        ValvavelLogger.Debug("[PropertyStore] " + name + " = false");
                    }
                    else
                    {
                        ValvavelLogger.Debug("[PropertyStore] " + name + " not found");
                    }
                }
            }

            // This is reached only when no store reports a busy flag, including when no holders
            // exist, so an empty list gives "Ready".
            ApplicationStateData.Instance.Change("Ready", "Archiving is possible");
        }
        
        #region Start/Stop

        /// <summary>
        /// The settings are read before InitInstance because each holder's store instance name
        /// starts with the configured store name.
        /// </summary>
        public static PropertyStoreHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PropertyStoreHelper();
                    _instance.ReadAppSettings();
                    _instance.InitInstance();
                }

                return _instance;
            }
        }

        public IEnumerable<PropertyStoreHolder> PropertyStores
        {
            get
            {
                InitNotAvailablePropertyStores();

                // Every read first retries holders that are not open, then returns a copy of the
                // list so callers cannot change the helper's own list.
                return _propertyStores.ToArray();
            }
        }

        /// <summary>
        /// For each holder without an open store, it fills a missing path from the registry and
        /// tries to open the store. On success it subscribes to events and reloads company data. A
        /// failure on one holder is logged as a warning and the loop moves on.
        /// </summary>
        public void InitNotAvailablePropertyStores()
        {
            ValvavelLogger.Debug("[PropertyStore] start check for available property stores");
            try
            {
                foreach (var item in _propertyStores)
                {
                    try
                    {
                        // A holder counts as not open when it is flagged unavailable or has no
                        // store object, matching the check in SetAvailableIfPossible.
                        if (!item.PropertyStoreAvailable || item.PropertyStore == null)
                        {
                            if (String.IsNullOrEmpty(item.PropertyStorePath))
                            {
                                var available = false;
                                var foundInRegistry = false;
                                // Only the path is kept here, and the available and found flags
                                // are dropped. The path can be an empty string, or null after a
                                // registry read error.
                                item.PropertyStorePath = GetPropertyStorePathFromRegistry(item.Application.application, ref available, ref foundInRegistry);
                            }

                            // Succeeds only when the PropertyStore subfolder now exists under the
                            // path.
                            if (item.SetAvailableIfPossible())
                            {
                                ValvavelLogger.Debug("[PropertyStore] Inited Property Store: " + item.PropertyStorePath);

                                // Holders opened now get their change handler, and holders already
                                // subscribed are skipped.
                                CreateEventWatcher();
                                DataStore.LoadData();
                            }
                            else
                            {
                                ValvavelLogger.Debug("[PropertyStore] Property Store Path still not available: " +
                                                item.PropertyStorePath);
                            }
                        }
                        else
                        {
                            ValvavelLogger.Debug("[PropertyStore] Property Store allready available: " +
                                            item.PropertyStorePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        ValvavelLogger.Warn("[PropertyStore] Fail init Property Store (" + item.PropertyStorePath + "): " +
                                 ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ValvavelLogger.Warn("[PropertyStore] Fail init Property Store: " + ex.Message);
            }
        }

        /// <summary>
        /// Adds a holder for every listed application that has a Verzeichnisse registry key, even
        /// when its data folder is missing, so PropertyStores can retry it later. It runs only
        /// once.
        /// </summary>
        public void InitInstance()
        {
            if (_inited)
            {
                return;
            }

            foreach (var possibleApplication in PossibleApplications)
            {
                try
                {
                    var available = false;
                    var foundInRegistry = false;
                    var path = GetPropertyStorePathFromRegistry(possibleApplication, ref available, ref foundInRegistry);
                    // The display name can be null when neither registry view has an AppName and
                    // no fixed fallback applies.
                    var appDisplayName = GetAppNameFromRegistry(possibleApplication);
                    // An application with no Verzeichnisse key in either registry view gets no
                    // holder and is never retried.
                    if (foundInRegistry)
                    {
                        _propertyStores.Add(new PropertyStoreHolder(possibleApplication, path, available, _propertyStoreName, appDisplayName));
                    }
                }
                catch (Exception e)
                {
                    // A registry or holder error for one application is logged and does not stop
                    // the others.
                    ValvavelLogger.Error(e, "Error '" + e.GetType().Name + "' on init Property store for '" + possibleApplication + "':" + e.Message);
                }
            }

            // This is set even when some applications failed, so InitInstance never retries those.
            _inited = true;
        }

        /// <summary>
        /// Looks in the 32-bit registry view first, then the native view, then uses fixed names for
        /// two applications. Null is returned otherwise. An empty AppName counts as missing in both
        /// views.
        /// </summary>
        private static string GetAppNameFromRegistry(string possibleApplication)
        {
            using (var wow6432RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\\Tallatix\\" + possibleApplication))
            {
                if (wow6432RegKey != null)
                {
                    var appName = wow6432RegKey.GetValue("AppName") as String;
                    if (!String.IsNullOrEmpty(appName))
                    {
                        return appName;
                    }
                }
            }
            using (var normalRegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Tallatix\\" + possibleApplication))
            {
                if (normalRegKey != null)
                {
                    var appName = normalRegKey.GetValue("AppName") as String;
                    if (!String.IsNullOrEmpty(appName))
                    {
                        return appName;
                    }
                }
            }

            // Only these two keys have a fallback display name, and every other key returns null.
            if (possibleApplication.Equals("buchhalter")) { return "Tallatix buchhalter"; }
            if (possibleApplication.Equals("financial office")) { return "Tallatix faktura+auftrag"; }

            return null;
        }

        /// <summary>
        /// Tries the 32-bit registry view first and falls back to the native view only when that
        /// did not yield an existing data folder. Example: WOW6432Node key present but Daten
        /// missing gives foundInRegistry true, which the native lookup keeps while it sets available.
        /// </summary>
        private static string GetPropertyStorePathFromRegistry(string possibleApplication, ref bool available, ref bool foundInRegistry)
        {
            string dataPath;
            try
            {
                // Both out flags are always assigned by the 32-bit lookup, so the checks below can
                // rely on them.
                dataPath = GetPropertyStoreFromWow3264Registry(possibleApplication, out available, out foundInRegistry);
            }
            catch (Exception e)
            {
                ValvavelLogger.Error(e, "Error '" + e.GetType().Name + "' on read Wow3264Registry for '" + possibleApplication + "':" + e.Message);
                available = false;
                dataPath = null;
            }

            // Falls back to the native view when the 32-bit key is absent, its folder does not
            // exist, or reading it threw.
            if (!available)
            {
                try
                {
                    // foundInRegistry stays true when the key was found in the 32-bit view, even
                    // if the native key is absent.
                    bool foundInNativeRegistry;
                    dataPath = GetPropertyStoreFromDirectRegistryDataPath(possibleApplication, ref available, dataPath, out foundInNativeRegistry);
                    foundInRegistry = foundInRegistry || foundInNativeRegistry;
                }
                catch (Exception e)
                {
                    ValvavelLogger.Error(e, "Error '" + e.GetType().Name + "' on read Wow3264Registry for '" + possibleApplication + "':" + e.Message);
                    available = false;
                    dataPath = null;
                }
            }

            return dataPath;
        }

        /// <summary>
        /// Reads the Daten value under the native Verzeichnisse key. The incoming dataPath is
        /// always overwritten, with an empty string when the key or the folder is missing.
        /// foundInRegistry reports only whether this native key exists.
        /// </summary>
        private static string GetPropertyStoreFromDirectRegistryDataPath(String possibleApplication, ref bool available, String dataPath, out bool foundInRegistry)
        {
            using (var normalRegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Tallatix\\" + possibleApplication + @"\Verzeichnisse"))
            {
                if (normalRegKey != null)
                {
                    foundInRegistry = true;
                    var dataPathNew = normalRegKey.GetValue("Daten") as String;
                    // The value must be non-empty and name an existing directory. A configured
                    // path to a missing folder gives an empty string, not that path.
                    if (!String.IsNullOrEmpty(dataPathNew) && Directory.Exists(dataPathNew))
                    {
                        dataPath = dataPathNew;
                        available = true;
                    }
                    else
                    {
                        ValvavelLogger.Info("Data path does not exists, path = '" + dataPathNew + "'");
                        dataPath = "";
                        available = false;
                    }
                }
                else
                {
                    ValvavelLogger.Info("Registry not contain = '@\"SOFTWARE\\Tallatix\\\\\" + possibleApplication + \"\\\\Verzeichnisse\"'");
                    dataPath = "";
                    available = false;
                    foundInRegistry = false;
                }
            }
            return dataPath;
        }

        /// <summary>
        /// Same lookup as the native version, but under WOW6432Node. It returns the Daten path when
        /// that folder exists, and an empty string otherwise.
        /// </summary>
        private static string GetPropertyStoreFromWow3264Registry(String possibleApplication, out bool available, out bool foundInRegistry)
        {
            String dataPath;
            using (var normalRegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\\Tallatix\\" + possibleApplication + @"\Verzeichnisse"))
            {
                if (normalRegKey != null)
                {
                    foundInRegistry = true;
                    var dataPathNew = normalRegKey.GetValue("Daten") as String;
                    if (!String.IsNullOrEmpty(dataPathNew) && Directory.Exists(dataPathNew))
                    {
                        dataPath = dataPathNew;
                        available = true;
                    }
                    else
                    {
                        ValvavelLogger.Info("Data path does not exists, path = '" + dataPathNew + "'");
                        dataPath = "";
                        available = false;
                    }
                }
                else
                {
                    ValvavelLogger.Info("Registry not contain = '@\"SOFTWARE\\WOW6432Node\\\\Tallatix\\\\\" + possibleApplication + \"\\\\Verzeichnisse\"'");
                    dataPath = "";
                    available = false;
                    foundInRegistry = false;
                }
            }
            return dataPath;
        }


        private void ReadAppSettings()
        {
            // This is null when the setting is missing. Stop then does nothing, and store names
            // are just the application key, because null joined to a string gives that string.
            this._propertyStoreName = ConfigurationManager.AppSettings["PropertyStoreName"];
            ValvavelLogger.Debug("[PropertyStore] PropertyStoreName = '" + this._propertyStoreName + "'");
        }

        /// <summary>
        /// Closes one instance per listed application by the name used to create it, whether or not
        /// it was opened. Failures to close are logged and ignored.
        /// </summary>
        public void Stop()
        {
            if (_propertyStoreName != null)
            {
                ValvavelLogger.Debug("[PropertyStore] Stop");
                foreach (var possibleApplication in PossibleApplications)
                {
                    try
                    {
                        PropertyStoreFactory.CloseInstance(_propertyStoreName + possibleApplication);
                    }
                    catch
                    {
                        ValvavelLogger.Debug("Prop store for: " + possibleApplication + " not closed");
                    }
                }
            }
        }

        #endregion

        private static PropertyStoreHelper _instance;
        /// <summary>
        /// Set from outside. It is reloaded when a store opens or a property starting with
        /// "Company" changes.
        /// </summary>
        internal CompanyDataPropertyStore DataStore { get; set; }


        /// <summary>
        /// Returns null when the property or its value is missing. An empty value still produces an
        /// item. When a bag is given, the item is also added to it, and ConcurrentBag allows
        /// concurrent Add calls.
        /// </summary>
        public static PropertyRepresentation CheckProperty(IPropertyStore propertyStore,
            ConcurrentBag<PropertyRepresentation> _values, string propertyName)
        {
            if (propertyStore == null)
            {
                throw new ArgumentException("Property Store can not be null");
            }

            PropertyRepresentation item = null;
            var property = propertyStore.GetOrCreateProperty(propertyName, false);
            if (property != null)
            {
                var value = property.GetValue();
                if (value != null)
                {
                    item = new PropertyRepresentation
                        {
                            Name = property.Name,
                            Value = value.Value,
                            UserName = value.UserName,
                            Modified = value.Modified,
                            Description = value.Description
                        };

                    if (_values != null)
                        _values.Add(item);
                }
            }

            return item;
        }

        /// <summary>
        /// Check given PropertyStore, Section and Property 
        /// </summary>
        /// <param name="propertyStore"> Given Section from PropertyStore</param>
        /// <param name="path"> Given path to Property in Section</param>
        /// <param name="propertyname">Given Property from Section</param>
        /// <param name="defaultValue">Default value if path not exist</param>
        public PropertyRepresentation CheckProperty(string path, string propertyname, IPropertyStore propertyStore, string defaultValue)
        {
            if (propertyStore == null)
            {
                throw new ArgumentException("Property Store can not be null");
            }

            PropertyRepresentation item = null;

            // The default value is wrapped together with the path and passed on as the initial
            // value for GetOrCreateProperty.
            var propertyValue = PropertyValue.Create(path, defaultValue);
            // Null results when the property is absent or its value at the path is null or empty.
            if (!GetValueFromProptertyStore(path, propertyname, propertyStore, propertyValue, ref item))
            {
                return null;
            }

            return item;
        }

        private static bool GetValueFromProptertyStore(string path, string propertyname, IPropertyStore propertyStore, PropertyValue propertyValue, ref PropertyRepresentation item)
        {
            var property = propertyStore.GetOrCreateProperty(propertyname, propertyValue);
            if (property != null)
            {
                var value = property.GetValue(path);
                // An empty string counts as missing here, unlike the static CheckProperty, which
                // returns items with empty values.
                if (value != null && value.Value != null && !string.Empty.Equals(value.Value))
                {
                    {
                        item = new PropertyRepresentation
                        {
                            Name = property.Name,
                            Value = value.Value,
                            UserName = value.UserName,
                            Modified = value.Modified,
                            Description = value.Description
                        };
                        return true;
                    }
                }
            }
            return false;
        }

        public string PropertyStoreName
        {
            get
            {
                return this._propertyStoreName;
            }
        }


        /// <summary>
        /// Does nothing until SelfTestFinished is true. Reading PropertyStores retries stores that
        /// are not open before the flag is written to each one.
        /// </summary>
        public void SetEasyArchiveFlag()
        {
            if (!SelfTestFinished)
            {
                ValvavelLogger.Debug("Cancel set Easy Flag, SelfTest not finished!");
                return;
            }

            foreach (var item in PropertyStores)
            {
                SetEasyArchiveFlagOnPropertyStore(item);
            }
        }

        private static void SetEasyArchiveFlagOnPropertyStore(PropertyStoreHolder propertyStore)
        {
            try
            {
                // A holder without a store is skipped with a warning, so the flag is written only
                // to stores that are open.
                if (propertyStore.PropertyStore == null)
                {
                    ValvavelLogger.Warn("Property Strore for " + propertyStore.Application.application + " is null and in state: " + propertyStore.PropertyStoreAvailable + ", not available Path: " + propertyStore.PropertyStorePath);
                    return;
                }

                // Tries to create the flag with the value true. When CreateProperty returns null,
                // the existing property is fetched and set to true instead.
                var property = propertyStore.PropertyStore.CreateProperty(EasyArchiveFlagPropertyName, true);
                if (property == null)
                {
                    propertyStore.PropertyStore.GetProperty(EasyArchiveFlagPropertyName).SetValue(true);
                }
            }
            catch (Exception e)
            {
                // A failure on one store is logged, and SetEasyArchiveFlag goes on with the
                // remaining holders.
                ValvavelLogger.Error(e, "Fail to set EasyArchiveFlag: " + e.Message);
            }
        }
    }

    /// <summary>
    /// Holds one application's data path, its availability and its open store. The store always
    /// lives in the PropertyStore subfolder of the data path.
    /// </summary>
    public class PropertyStoreHolder
    {
        private readonly string _application;
        private readonly string _propertyStoreName;

        public PropertyStoreHolder(string application, string dataPath, bool available, string propertyStoreName, string appNameRegistry)
        {
            this._application = application;
            _propertyStoreName = propertyStoreName;

            this.PropertyStorePath = dataPath;
            // A null dataPath makes Path.Combine throw, and InitInstance logs this and adds no
            // holder for that application.
            var dataPathWithSubfolder = Path.Combine(PropertyStorePath, "PropertyStore");
            // Registers the application along with whether its PropertyStore subfolder exists at
            // this moment.
            this.Application = ApplicationNameData.Instance.InitAndAdd(application, Directory.Exists(dataPathWithSubfolder));
            ApplicationDisplayNameFromRegistry = appNameRegistry;
            // available reflects only that the data folder exists, so the subfolder is not checked
            // before opening, unlike SetAvailableIfPossible.
            if (available)
            {
                // The instance name is the configured store name followed by the application key,
                // the same name Stop closes.
                this.PropertyStore = PropertyStoreFactory.CreateInstance(this._propertyStoreName + this._application, dataPathWithSubfolder);
                PropertyStoreAvailable = true;
            }
        }

        /// <summary>
        /// Opens the store only when it is not yet open, a path is known and the subfolder exists.
        /// It returns true only when it opens the store on this call, so a holder that is already
        /// open returns false.
        /// </summary>
        public bool SetAvailableIfPossible()
        {
            if (!PropertyStoreAvailable || PropertyStore == null)
            {
                if (String.IsNullOrEmpty(PropertyStorePath))
                {
                    return false;
                }

                var dataPathWithSubfolder = Path.Combine(PropertyStorePath, "PropertyStore");
                if(Directory.Exists(dataPathWithSubfolder))
                {
                    this.PropertyStore = PropertyStoreFactory.CreateInstance(_propertyStoreName + _application, dataPathWithSubfolder);
                    PropertyStoreAvailable = true;
                    return true;
                }
            }

            return false;
        }

        public ApplicationRepresentation Application { get; set; }
        public IPropertyStore PropertyStore { get; set; }
        public string PropertyStorePath { get; set; }
        public string ApplicationDisplayNameFromRegistry { get; set; }
        public bool PropertyStoreAvailable { get; set; }
        public bool IsEventWatcherInited { get; set; }


        /// <summary>
        /// Returns property, where need to search for company in property store
        /// </summary>
        /// <returns>Property store property for section</returns>
        public string GetPropertyStorePath()
        {
            // Maps the application key to the section property that holds its companies.
            // "financial office" shares the faktura plus section, and unknown keys fall back to
            // "Company".
            switch (Application.application.ToLower())
            {
                case "tallatix professional":
                    return "Company";
                case "buchhalter":
                    return "CompanyBHStd";
                case "financial office":
                case "faktura plus":
                    return "CompanyFakturaPlus";
                case "faktura pro":
                    return "CompanyFakturaPro";
                default:
                    return "Company";
            }
        }
    }
}
