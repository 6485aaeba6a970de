/*
 * Keeps a cache of service infos fetched from the server through
 * WebCommunication.GetAvailableServices. The cache is held both as an IServiceInfoCollection and
 * as a dictionary keyed by service id. Each server fetch is also written to an XML buffer file
 * under the user's application data folder. That file is read back as an offline fallback when a
 * fetch fails, before re-logon and retry paths are tried. Synchronous callers use
 * GetAvailableServices and GetServiceInfo. Asynchronous callers share one BackgroundWorker, whose
 * completion raises GetAvailableServicesCompleted and then one GetServiceInfoCompleted for each
 * queued id. BusinessPlatform must be set before use, because creating ServiceInfo objects,
 * recovering from errors and building event args all read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core.WebServices;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Class for managing/updating ServiceInfos on serverside.
    /// </summary>
    internal sealed class ServiceInfosManager : IDisposable
    {
        /// <summary>
        /// This collection and the dictionary below are kept in step: PopulateServiceInfoDictionary
        /// rebuilds them together and ClearStoredServiceInfos clears them together.
        /// </summary>
        private readonly IServiceInfoCollection _serviceInfoColl = new ServiceInfoCollection();

        /// <summary>
        /// The key is each ServiceInfo's Id. Two entries with the same id make the rebuild throw.
        /// </summary>
        private readonly Dictionary<string, IServiceInfo> _serviceInfoDictionary =
            new Dictionary<string, IServiceInfo>();

        /// <summary>
        /// Holds the ids queued by GetServiceInfoAsync that are waiting for the next worker
        /// completion. The list itself also serves as the lock for queuing and draining.
        /// </summary>
        private readonly List<string> _asyncRequestedServiceInfos = new List<string>();
        /// <summary>
        /// Guards the clear-and-refill in PopulateServiceInfoDictionary and the lookup in
        /// GetServiceInfo.
        /// </summary>
        private object serviceInfoLock = new object();

        /// <summary>
        /// Static, so the computed path is shared by all instances. It is built lazily by
        /// ServiceInfoBufferFile.
        /// </summary>
        private static string _serviceInfoBufferFile;

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A single worker serves every asynchronous request. While it is busy, no new run starts,
        /// but queued ids are still answered by the run that is in progress.
        /// </summary>
        private readonly BackgroundWorker _bwGetAvailServBuPl = new BackgroundWorker();

        private readonly TimeSpan _waitBeforeServiceInfoRefresh = new TimeSpan(0, 0, 0, 15);
        private DateTime _lastServiceInfoServerRefreshTime = DateTime.MinValue;

        /// <summary>
        /// Stored handlers of the 'GetAvailableServicesCompleted' event, raised manually
        /// by OnGetAvailableServicesCompleted.
        /// </summary>
        private EventHandler<GetAvailableServicesCompletedEventArgs>
            _getAvailServicesComplStorage;

        private readonly object _getAvailServicesComplLockObject = new object();

        /// <summary>
        /// Stored handlers of the 'GetServiceInfoCompleted' event, raised manually
        /// by OnGetServiceInfoCompleted.
        /// </summary>
        private EventHandler<GetServiceInfoCompletedEventArgs>
            _getServiceInfoComplStorage;

        private readonly object _getServiceInfoComplLockObject = new object();

        #region ServiceInfosManager : Public access share

        /// <summary>
        /// The business platform used when creating the ServiceInfo instances.
        /// </summary>
        public IBusinessPlatform BusinessPlatform { get; set; }

        /// <summary>
        /// Returns the service information cache, which is an implementation of the IServiceInfoCollection interface.
        /// </summary>
        public IServiceInfoCollection ServiceInfoCollection
        {
            get { return _serviceInfoColl; }
        }

        /// <summary>
        /// Directly clear both service information caches: 
        /// the one directly given through the IServiceInfoCollection interface,
        /// and the one stored inside internally used dictionary instance.
        /// </summary>
        public void ClearStoredServiceInfos()
        {
            _serviceInfoColl.Clear();
            _serviceInfoDictionary.Clear();
        }

        #endregion

        #region ServiceInfosManager : Contruction tasks

        /// <summary>
        /// Handlers run in subscription order. GetAvailableServicesCompleted is therefore raised
        /// before the per-id GetServiceInfoCompleted events.
        /// </summary>
        public ServiceInfosManager()
        {
            _bwGetAvailServBuPl.DoWork += BwGetAvailServBuPlDoWork;
            _bwGetAvailServBuPl.RunWorkerCompleted += BwGetAvailServBuPlRunWorkerCompleted;
            _bwGetAvailServBuPl.RunWorkerCompleted += ReturnAllGetServiceInfoAsyncResults;
        }

        #endregion

        #region ServiceInfosManager : cod: Get available services from server

        /// <summary>
        /// Fills all serviceInfos with content on serverbase.
        /// </summary>
        private void GetServiceInfosFromServer()
        {
            if (_lastServiceInfoServerRefreshTime + _waitBeforeServiceInfoRefresh > DateTime.Now)
            {
                return;
            }
            Logger.Info("GetServiceInfosFromServer:Loading serviceInfos from atlantic");
            
            // A null result is turned into a NotLoggedIn ServiceCloudException.
            // GetAvailableServices catches this and falls back to the offline buffer or to a
            // re-logon.
            serviceInfo[] result = WebCommunication.GetAvailableServices();
            if (result == null)
            {
                Logger.Info("GetServiceInfosFromServer:atlantic returned null, no serviceInfos (throwning NotLoggedIn-ServiceCloudException)");
                throw new ServiceCloudException(ErrorCode.NotLoggedIn, "Atlantic returned null as result. Are there serviceinfos configured for current product and version?");
            }
            // The raw array is written to the XML buffer before the in-memory caches are rebuilt.
            // A failed write is only logged and does not stop the refresh.
            SerializeServiceInfo(result);

            //always refresh the dictionary after getting the new infos
            PopulateServiceInfoDictionary(result, true);
        }

        #endregion

        /// <summary>
        /// If no server-connection could be established, insert the local buffered ('offline')
        /// serviceInfos in current collection.
        /// </summary>
        /// <returns>Array of ServiceInfos from the local xml-buffer, if there were any.</returns>
        public serviceInfo[] OfflineServiceInfos()
        {
            Logger.Info("OfflineServiceInfos:Loading serviceInfos from local xml file");
                // A missing file and an unreadable file both come back as null here, because
                // DeSerializeServiceInfo logs errors and swallows them.
                serviceInfo[] info = DeSerializeServiceInfo();
                if (info == null)
                {
                    Logger.Info("OfflineServiceInfos:no local serviceInfos found");
                    // make sure to return an empty array, otherwise a nullreference here will
                    // cause a message like "Unable to connect" later on!
                    return new serviceInfo[0];
                }
                // Buffered entries are passed to ServiceInfo with isFromServer set to false,
                // unlike entries from a server fetch.
                PopulateServiceInfoDictionary(info, false);
                return info;
        }

        /// <summary>
        /// Clears both caches first and then refills them from the given infos; null input leaves
        /// both empty. If an entry fails, for example because of a duplicate id, the entries added
        /// before it stay in place. The exception is logged and rethrown to the caller.
        /// </summary>
        private void PopulateServiceInfoDictionary(IEnumerable<serviceInfo> webServiceInfos,
                                                   bool isFromServer)
        {
            lock (serviceInfoLock)
            {
                IServiceInfo serviceInfo;

                _serviceInfoColl.Clear();
                _serviceInfoDictionary.Clear();

                try
                {
                    if (webServiceInfos != null)
                    {
                        foreach (var o in webServiceInfos)
                        {
                            serviceInfo = new ServiceInfo(o, BusinessPlatform, isFromServer);
                            _serviceInfoColl.Add(serviceInfo);
                            // Dictionary.Add throws on a duplicate Id. By then the collection
                            // already holds the entry, so the collection can end up one entry
                            // longer than the dictionary.
                            _serviceInfoDictionary.Add(serviceInfo.Id, serviceInfo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(string.Format(CultureInfo.CurrentCulture, "Exception in PopulateServiceInfoDictionary: {0}\r\n{1}\r\n{2}",
                                               ex.Message, ex.GetType(), ex.StackTrace));
                    throw;
                }
            }
        }

        #region ServiceInfosManager : cod: Response code (online or offline) implemeneration, i.e. IServiceInfoCollection serviceInfoCollection

        /// <summary>
        /// Fills all serviceinfos
        /// </summary>
        /// <param name="forceRefresh">Indication the serviceInfos will be updated.</param>
        /// <returns></returns>
        public IServiceInfoCollection GetAvailableServices(bool forceRefresh)
        {
            Logger.Info(string.Format(CultureInfo.CurrentCulture,
                                      "GetAvailableServices({0}): request current ServiceInfoCollection from server",
                                      forceRefresh)
                );
            // Recovery, traced: the fetch throws a ServiceCloudException. With forceRefresh false,
            // the offline buffer is loaded; if it has, say, 3 entries, those 3 are returned. If
            // the buffer is empty, the call repeats once with forceRefresh true, which refetches.
            // Each recovery branch below retries the fetch only once and does not catch a second
            // failure. Exceptions that are not ServiceCloudExceptions pass through unchanged.
            try
            {
                GetServiceInfosFromServer();
                // Returns the live shared collection, which later refreshes clear and refill. It
                // is not a snapshot.
                return _serviceInfoColl;
            }
            catch (ServiceCloudException sce)
            {
                if (!forceRefresh)
                {
                    // OfflineServiceInfos has already replaced the caches with the buffered
                    // entries, so the shared collection now holds them.
                    if (OfflineServiceInfos().Length > 0)
                        return _serviceInfoColl;

                    // The recursion goes only one level deep, because with forceRefresh true this
                    // catch block never recurses again.
                    return GetAvailableServices(true);
                }
                if (sce.ErrorIdentifierEnumeration == ErrorCode.TallatixMetaFatalIdNotSet)
                {
                    // When no meta id is set, the fetch is retried only if the platform reports
                    // itself Online. Unknown becomes ServerNotReachable, while Offline and
                    // NotLoggedIn are rethrown as TallatixMetaFatalIdNotSet.
                    OnlineState onlineState = BusinessPlatform.RefreshOnlineState();
                    switch (onlineState)
                    {
                        case OnlineState.Unknown:
                            throw new ServiceCloudException(ErrorCode.ServerNotReachable, string.Format(CultureInfo.InvariantCulture,
                                                                                                 "RefreshOnlineState returned with {0}",
                                                                                                 onlineState));
                        case OnlineState.Online:
                            break;
                        case OnlineState.Offline:
                        case OnlineState.NotLoggedIn:
                            throw new ServiceCloudException(ErrorCode.TallatixMetaFatalIdNotSet, string.Format(
                                                                                                                 CultureInfo.InvariantCulture,
                                                                                                                 "OnlineState determined as {0}",
                                                                                                                 onlineState));
                    }
                    GetServiceInfosFromServer();
                    return _serviceInfoColl;
                }
                if (sce.ErrorIdentifierEnumeration == ErrorCode.NotLoggedIn ||
                    sce.ErrorIdentifierEnumeration == ErrorCode.BadHashValue)
                {
                    // Logs on again in OnlySetProductInfos mode and then retries the fetch once.
                    Credentials credentials = new Credentials
                        {
                            Mode = Credentials.LogonMode.OnlySetProductInfos
                        };
                    BusinessPlatform.LogOn(credentials);
                    GetServiceInfosFromServer();
                    return _serviceInfoColl;
                }
                throw;
            }
        }

        #endregion

        #region ServiceInfosManager : cod Response code (asynchron): public access on event-based framework for extracting asynchron 'GetAvailableServices'-results,
        // i.e.: System.EventHandler<GetAvailableServicesCompletedEventArgs> GetAvailableServicesCompleted

        public void GetAvailableServicesAsync(bool forceRefresh)
        {
            // When the worker is already running, this call is dropped. Any ids queued before that
            // run completes are answered by its completion.
            if (!_bwGetAvailServBuPl.IsBusy)
                _bwGetAvailServBuPl.RunWorkerAsync(forceRefresh);
        }

        private void BwGetAvailServBuPlDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. An exception thrown here is captured by BackgroundWorker
            // and shows up as e.Error in the completion handlers.
            GetAvailableServices((bool)e.Argument);
            // Wraps the live collection read-only, so the result reflects any later refresh. It is
            // not a copy.
            e.Result = new System.Collections.ObjectModel.ReadOnlyCollection<IServiceInfo>(_serviceInfoColl);
        }

        private void BwGetAvailServBuPlRunWorkerCompleted(object sender,
                                                          RunWorkerCompletedEventArgs e)
        {
            GetAvailableServicesCompletedEventArgs getAvServCompEvnArgs =
                new GetAvailableServicesCompletedEventArgs();
            try
            {
                // When the worker failed, reading e.Result throws a TargetInvocationException, so
                // this catch block is the failure path.
                getAvServCompEvnArgs.ServiceInfos =
                    e.Result as System.Collections.ObjectModel.ReadOnlyCollection<IServiceInfo>;
            }
            catch (Exception exc)
            {
                getAvServCompEvnArgs.ServiceInfos = null;
                // A ServiceCloudException from the worker is passed on as is. Any other failure is
                // logged and wrapped as ServiceInfoNotFound, with the original error as its inner
                // exception.
                getAvServCompEvnArgs.Error = e.Error as ServiceCloudException;
                if (getAvServCompEvnArgs.Error == null)
                {
                    Logger.Fatal(string.Format(CultureInfo.CurrentCulture,
                                               "{0}{1}", exc.GetType(), exc.Message));
                    getAvServCompEvnArgs.Error = new ServiceCloudException(
                        ErrorCode.ServiceInfoNotFound,
                        "ServiceInformations could not be found", e.Error);
                }
            }
            // RunWorkerCompleted runs on the synchronization context captured by RunWorkerAsync
            // when there is one, so handlers may run on the caller's UI thread.
            OnGetAvailableServicesCompleted(getAvServCompEvnArgs);
        }

        #endregion

        #region ServiceInfosManager: xml 'caching' of serviceinfos

        /// <summary>
        /// Saves the serviceinfos to a file so you can access them later.
        /// </summary>
        /// <param name="info">Serviceinfos to save.</param>
        private static void SerializeServiceInfo(serviceInfo[] info)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(serviceInfo[]));
                // FileMode.Create overwrites any earlier buffer. Any failure, including an empty
                // path, is logged, not thrown.
                using (Stream stream = new FileStream(ServiceInfoBufferFile, FileMode.Create))
                {
                    ser.Serialize(stream, info);
                }
            }
            catch (Exception e)
            {
                Logger.Warn(CultureInfo.InvariantCulture, "Couldn't serialize the local service-info to file {0}.{1}", ServiceInfoBufferFile, e.Message);
            }
        }

        /// <summary>
        /// Loads the serviceinfos from the xml file.
        /// </summary>
        /// <returns>The serviceinfos from the xml file.</returns>
        private static serviceInfo[] DeSerializeServiceInfo()
        {
            // Stays null when the file is missing or reading it fails for any reason.
            serviceInfo[] result = null;
            try
            {
                if (File.Exists(ServiceInfoBufferFile))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(serviceInfo[]));
                    using (Stream stream = new FileStream(ServiceInfoBufferFile, FileMode.Open))
                    {
                        result = (serviceInfo[])ser.Deserialize(stream);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Warn(CultureInfo.InvariantCulture, "Couldn't deserialize the local serviceinfo from file {0}.{1}", ServiceInfoBufferFile, e.Message);
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification="Rather catch exceptions and handle them, than letting somebody else do that.")]
        public static string ServiceInfoBufferFile
        {
            // The path is computed once and cached in the static field, without a lock. For
            // product Foo it resolves to
            // <ApplicationData>\Tallatix\Servicecloud\Foo\Tallatix.ServiceCloud.Core.ServiceInfo.xml,
            // and the product folder is created if needed.
            get
            {
                if (_serviceInfoBufferFile == null)
                {
                    try
                    {
                        _serviceInfoBufferFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            _serviceInfoBufferFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                        }
                        catch (Exception)
                        {
                            // The empty string is not cached, so the next access tries both folder
                            // lookups again.
                            return string.Empty;
                        }
                    }

                    ProductInfo prodInfo = new ProductInfo();
                    Environment.FillProductInfo(prodInfo);
                    _serviceInfoBufferFile += String.Format(CultureInfo.CurrentCulture,
                                                            @"\Tallatix\Servicecloud\{0}",
                                                            prodInfo.Product);

                    if (!Directory.Exists(_serviceInfoBufferFile))
                    {
                        Directory.CreateDirectory(_serviceInfoBufferFile);
                    }

                    _serviceInfoBufferFile += @"\Tallatix.ServiceCloud.Core.ServiceInfo.xml";
                    Logger.Info(string.Format(CultureInfo.CurrentCulture,
                                              "ServiceInfoBufferFile = {0}", _serviceInfoBufferFile));
                }

                return _serviceInfoBufferFile;
            }
        }
        #endregion

        #region UserService : cod: Get specific ServiceInfo

        public IServiceInfo GetServiceInfo(string serviceid)
        {
            // Always runs the full GetAvailableServices(false) first, including its offline
            // fallback and retry paths, before looking up the id.
            GetAvailableServices(false);
            IServiceInfo serviceInfo;
            bool found;
            lock (serviceInfoLock)
            {
                // A null serviceid makes TryGetValue throw ArgumentNullException. An unknown id
                // leads to UnknownServiceInfoId below.
                found = _serviceInfoDictionary.TryGetValue(serviceid, out serviceInfo);
            }
            if (!found)
            {
                throw new ServiceCloudException(ErrorCode.UnknownServiceInfoId, string.Format(CultureInfo.InvariantCulture,
                                                                                                            "no serviceInfo found for GetServiceInfo({0})",
                                                                                                            serviceid));
            }
            return serviceInfo;
        }
        #endregion

        #region ServiceInfosManager : cod Response code (async.)

        public void GetServiceInfoAsync(string serviceId)
        {
            if (string.IsNullOrEmpty(serviceId))
            {
                throw new ArgumentException("serviceId is null or empty");
            }

            // Queuing and starting the worker happen under the same lock that
            // ReturnAllGetServiceInfoAsyncResults uses to drain the list, so an id is never lost
            // between the two.
            lock (_asyncRequestedServiceInfos)
            {
                _asyncRequestedServiceInfos.Add(serviceId);
                GetAvailableServicesAsync(false);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification =
                "This is a callback method, that will be invoked by an external component and must not throw."
            )]
        private void ReturnAllGetServiceInfoAsyncResults(object sender,
                                                         RunWorkerCompletedEventArgs e)
        {
            // Takes a snapshot of the queued ids and clears the list, then raises one event per
            // id, so an id queued twice gets two events. Monitor locks are reentrant, so a handler
            // on this thread can queue new ids; those go into the emptied list and wait for the
            // next run.
            lock (_asyncRequestedServiceInfos)
            {
                List<string> requestedIds = new List<string>(_asyncRequestedServiceInfos);
                _asyncRequestedServiceInfos.Clear();
                foreach (string s in requestedIds)
                {
                    // Reads BusinessPlatform.ProductInfo, which must not be null by the time the
                    // worker completes.
                    GetServiceInfoCompletedEventArgs gSICompEvArgs =
                        new GetServiceInfoCompletedEventArgs
                            {
                                ServiceId = s,
                                Product = BusinessPlatform.ProductInfo.Product,
                                Version = BusinessPlatform.ProductInfo.Version
                            };
                    IServiceInfo requestedServiceInfo;
                    if (_serviceInfoDictionary.TryGetValue(s, out requestedServiceInfo))
                    {
                        gSICompEvArgs.ServiceInfo = requestedServiceInfo;
                    }
                    else
                    {
                        // When the id is missing, the worker's own ServiceCloudException is
                        // reported if there was one. Otherwise UnknownServiceInfoId is reported,
                        // wrapping e.Error, which may be null.
                        gSICompEvArgs.Error = e.Error as ServiceCloudException;
                        if (gSICompEvArgs.Error == null)
                        {
                            gSICompEvArgs.Error = new ServiceCloudException(
                                ErrorCode.UnknownServiceInfoId,
                                "ServiceInfo could not be found", e.Error);
                        }
                    }
                    OnGetServiceInfoCompleted(gSICompEvArgs);
                }
            }
        }
        #endregion

        #region ServiceInfosManager : public delegates of type System.EventHandler

        /// <summary>
        /// Event for informing completion of an asynchronous invocation: 
        /// Fired by the method 'GetAvailableServicesAsync(bool)'.
        /// <para>The event handler will be called when the requested methods succeeds or fails and is fired only once.</para>
        /// </summary>
        public event EventHandler<GetAvailableServicesCompletedEventArgs>
            GetAvailableServicesCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Subscribing takes the same lock that raising takes, so the handler list cannot
                // change while the event is being raised.
                lock (_getAvailServicesComplLockObject)
                {
                    this._getAvailServicesComplStorage += value;
                }
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                lock (_getAvailServicesComplLockObject)
                {
                    this._getAvailServicesComplStorage -= value;
                }
            }
        }

        private void OnGetAvailableServicesCompleted(
            GetAvailableServicesCompletedEventArgs args)
        {
            // Handlers are invoked while the lock is held, so a subscribe or unsubscribe from
            // another thread waits until they return.
            lock (_getAvailServicesComplLockObject)
            {
                EventHandler<GetAvailableServicesCompletedEventArgs> storedMethod =
                    this._getAvailServicesComplStorage;
                if (storedMethod != null)
                {
                    storedMethod(this, args);
                }
            }
        }

        /// <summary>
        /// Event for informing completion of an asynchronous GetServiceInfoAsync(service-id)
        /// operation.
        /// <para>The event handler will be called when the requested methods succeeds or fails 
        /// and is fired once for each requested service-ID.</para>
        /// </summary>
        public event EventHandler<GetServiceInfoCompletedEventArgs>
            GetServiceInfoCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                lock (_getServiceInfoComplLockObject)
                {
                    this._getServiceInfoComplStorage += value;
                }
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                lock (_getServiceInfoComplLockObject)
                {
                    this._getServiceInfoComplStorage -= value;
                }
            }
        }

        private void OnGetServiceInfoCompleted(GetServiceInfoCompletedEventArgs arg)
        {
            // The Error argument is printed through its string form and is blank when there is no
            // error.
            Logger.Info(string.Format(CultureInfo.CurrentCulture,
                                      "Raise event GetServiceInfoCompleted, data: ServiceId = {0} product = {1} version = {2}, Error? = {3}",
                                      arg.ServiceId, arg.Product, arg.Version, arg.Error));

            lock (_getServiceInfoComplLockObject)
            {
                EventHandler<GetServiceInfoCompletedEventArgs> storedMethod =
                    _getServiceInfoComplStorage;
                if (storedMethod != null)
                {
                    storedMethod(this, arg);
                }
            }
        }
        #endregion ServiceInfosManager : public delegates of type System.EventHandler

        #region Implementation of IDisposable

        private bool _disposed;

        public void Dispose()
        {
            // Unhooks the handlers and disposes the worker only once; further calls do nothing. A
            // run still in progress finishes without raising either completion event.
            if (!_disposed)
            {
                _bwGetAvailServBuPl.DoWork -= BwGetAvailServBuPlDoWork;
                _bwGetAvailServBuPl.RunWorkerCompleted -= BwGetAvailServBuPlRunWorkerCompleted;
                _bwGetAvailServBuPl.RunWorkerCompleted -= ReturnAllGetServiceInfoAsyncResults;
                _bwGetAvailServBuPl.Dispose();
            }
            _disposed = true;
        }
        #endregion
    }
}
