/*
 * Searches for, downloads, unpacks and registers product updates, and reports each stage through
 * events. A search reads LDC descriptors from XML built from registry root keys into `_ldcItems`.
 * It then refreshes each LDC file, by file copy or by a retried web download, and turns each LDC's
 * update XML into download items in `_updateItems`. Those items are filtered by installed version,
 * update-guarantee blocking, newest build per product code and duplicate URL. `Download` hands the
 * chosen items either to an in-process download thread or to the installation service client. The
 * client's progress, completion and failure events are matched back to items through a Guid map,
 * and finished items are unzipped, passed to the service with `AddUpdate` and announced. Two
 * ReaderWriterLocks guard the two lists, and progress runs 0–80 for the transfer and 80–100 for
 * unzipping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.InstallationService.Client;
using Valvavel.InstallationService.Common;
using Tallatix.InternetUpdate.BL.Configuration;
using Tallatix.InternetUpdate.BL.ErrorHandling;
using Tallatix.InternetUpdate.BL.Feedback;
using Tallatix.InternetUpdate.BL.Properties;
using Tallatix.InternetUpdate.BL.ProxyHandling;
using Tallatix.InternetUpdate.BL.SpecialServices;
using Tallatix.Components.LxWebAccess;
using PelraVio.General;
using ActionResult = Valvavel.InstallationService.Common.ActionResult;

namespace Tallatix.InternetUpdate.BL
{
    public class DownloadManager : IDownloadManager
    {
        #region Fields
        /// <summary>
        /// Static counter shared by every instance; `OnDownloadModified` uses it only to number
        /// threads that have no name yet.
        /// </summary>
        private static int _threadCount;
        /// <summary>
        /// Guards `_updateItems`. `GetDownloadItemCount`, `GetDownloadItemsWithState`,
        /// `GetDownloadItems`, `IsDownloading`, `SetState` and `Download` take it for reading.
        /// Clearing the list and building each new item in `GetAllDownloadItems` take it for
        /// writing. It is also exposed as `ReadWriteListLock`.
        /// </summary>
        private readonly ReaderWriterLock _rwListLock = new ReaderWriterLock();
        /// <summary>
        /// Guards `_ldcItems`. `LoadLdcList` and `AppendLdcItemsFromRegistrySubKey` take it for
        /// writing; `DownloadLDCs` and `LoadUpdateItemList` take it for reading.
        /// </summary>
        private readonly ReaderWriterLock _ldcItemsLock = new ReaderWriterLock();
        /// <summary>
        /// Result of the latest search, one entry per offered update. `LoadUpdateItemList` and
        /// `CheckForAssiToUpdate` clear and refill it.
        /// </summary>
        protected readonly List<IDownloadItem> _updateItems = new List<IDownloadItem>();
        /// <summary>
        /// One entry per LDC file listed under the registry root keys. Rebuilt from scratch on
        /// every `LoadLdcList` call.
        /// </summary>
        private readonly IList<LDCDownloadItem> _ldcItems = new List<LDCDownloadItem>();
        /// <summary>
        /// Maps the Guid returned by `DownloadFileAsync` to its item, so service events can be tied
        /// back to it. `StartAsyncDownload` adds entries. The finished and canceled branches of
        /// `IscDownloadComplete` remove them; the error branch leaves them in place. A concurrent
        /// dictionary is used because the service events are handled outside the thread that starts
        /// the downloads.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IDownloadItem> _itemsInDownloadByIsc = new ConcurrentDictionary<Guid, IDownloadItem>();
        private readonly IInstallationManager _installationManager;
        /// <summary>
        /// Named system-wide mutex, created without being owned. This class only exposes it through
        /// `ManualOrAutomatic`; acquiring and releasing it is left to callers.
        /// </summary>
        private readonly Mutex _ManualOrAutomatic = new Mutex(false, @"Tallatix.Lisa.DownloadOrLoadLDCs");
        /// <summary>
        /// Either injected through the test constructor or the setter, or created on first use by
        /// the `InstallationService` getter.
        /// </summary>
        private IInstallationServiceClient _installationService;

        #endregion Fields

        #region Events

        /// <summary>
        /// Occurs when the Download Progress changes.
        /// </summary>
        public event DownloadModifiedHandler DownloadModified;

        /// <summary>
        /// If the download of a file was successfully completed this event will be raised
        /// </summary>
        public event DownloadCompleteHandler DownloadAndUnzipCompleted;

        /// <summary>
        /// Fired if an error happened within a download - See DownloadErrorArgs for details
        /// </summary>
        public event DownloadErrorHandler DownloadError;

        #region Updates available

        /// <summary>
        /// This event is fired if updates are available according to the current state
        /// </summary>
        public event UpdatesAvailableHandler UpdatesAvailable;

        #endregion Updates available

        /// <summary>
        /// This event is fired if a the connection between Lisa.exe and the installation service is broken down
        /// </summary>
        public event NotificationISCConnectionHandler ISCConnectionNotification;

        /// <summary>
        /// fired if all required downloads are prepared, and dwonloads are about to start.
        /// </summary>
        /// <remarks>to be used by eg. SCBP, so that it can run ptc before downloads.</remarks>
        public event BeforeDownloadsStartedHandler BeforeDownloadsStarted;

        /// <summary>
        /// This event is fired after the last download (including the unzip ) is completed.
        /// </summary>
        public event LastDownloadCompleteHandler LastDownloadComplete;

        /// <summary>
        /// This event is to be used if no connection to Tallatix Customer Server are possible.
        /// </summary>
        public event EventHandler<NoTallatixCustomerServerConnectionArgs> NoTallatixCustomerServerConnection;

        /// <summary>
        /// Raised by `CheckForUpdates` and `DownloadLDCs` with the total number of LDCs, the
        /// current index and that LDC's name.
        /// </summary>
        public event SearchProgressHandler SearchProgress;

        #endregion Events

        #region Properties
        /// <summary>
        /// Access to RWListLock
        /// </summary>
        public ReaderWriterLock ReadWriteListLock
        {
            get { return _rwListLock; }
        }

        /// <summary>
        /// Access to _ldcItemsLock
        /// </summary>
        public ReaderWriterLock LdcItemsLock
        {
            get { return _ldcItemsLock; }
        }

        public Mutex ManualOrAutomatic
        {
            get { return _ManualOrAutomatic; }
        }

        /// <summary>
        /// Proprietà per il Manager del quadro istallazione..
        /// </summary>
        public IInstallationManager InstallationManager
        {
            get
            {
                return _installationManager;
            }
        }

        /// <summary>
        /// Lazily creates the client on first read. If the client constructor throws an
        /// `InstallServiceClientException`, the field stays null, this getter returns null, and the
        /// next read tries again.
        /// </summary>
        public IInstallationServiceClient InstallationService
        {
            get
            {
                if (_installationService == null)
                {
                    InitializeInstallationService();
                }

                return _installationService;
            }

            set
            {
                // A client assigned here, or through the test constructor, is not subscribed to
                // the download events. Only `InitializeInstallationServiceInternal` wires the
                // `Isc*` handlers.
                _installationService = value;
            }
        }
        #endregion Properties

        #region Constructor

        public DownloadManager()
        {
            // Every constructor creates the installation manager with this instance, so the
            // manager can reach back into the download manager.
            _installationManager = new InstallationManager(this);
        }

        public DownloadManager(bool isAutoStart)
        {
            // Differs from the default constructor only in using the `InstallationManager`
            // overload with a second argument of true.
            _installationManager = new InstallationManager(this, true);
        }

        /// <summary>
        /// Constructor for UnitTests
        /// </summary>
        /// <param name="isc">custom InstallationserviceClient-object</param>
        public DownloadManager(IInstallationServiceClient isc)
        {
            // The client is stored before anything else, so the lazy getter finds it non-null and
            // never builds a real `InstallationServiceClient`.
            _installationService = isc;
            _installationManager = new InstallationManager(this);
        }
        #endregion Constructor

        #region Inizializations

        /// <summary>
        /// Builds the real client and subscribes this class's handlers for progress, completion,
        /// failure, proxy authentication and lost connection. On an `InstallServiceClientException`
        /// the failure is logged and raised as an `ISCConnectionNotification` with `connectionLost`
        /// true. Other exception types are not caught here.
        /// </summary>
        private void InitializeInstallationServiceInternal()
        {
            Logger.Info(CultureInfo.InvariantCulture, "Start InitializeInstallationService");

            try
            {
                _installationService = new InstallationServiceClient(true);
                _installationService.DownloadProgress += IscDownloadProgress;
                _installationService.DownloadComplete += IscDownloadComplete;
                _installationService.DownloadFailed += IscDownloadFailed;
                _installationService.DownloadAuthenticationRequired += DownloadAuthenticationRequired;
                _installationService.NotificationConnectionLost += NotificationConnectionLost;

                // The installation manager subscribes to installation events only after the client
                // has been created and wired.
                if (_installationManager != null)
                {
                    _installationManager.SubscribeToInstallationEvents();
                    Logger.Debug("Registered to installation events.");
                }
            }
            catch (InstallServiceClientException ex)
            {
                string errMsg = ex.ErrorMessage;
                Logger.Error("InitializeInstallationService failed: " + errMsg);
                // Raises the same connection event that a lost connection would, so subscribers
                // learn about the failed start the same way.
                NotifyConnectionEvent(true, errMsg);
            }

            Logger.Info(CultureInfo.InvariantCulture, "End InitializeInstallationService");
        }

        /// <summary>
        /// This method initializes the access to the installation service (ISC), and is desired to initialized on demand .
        /// In case this method is called by testcase, isc was initialized already through constructor, and should NOT be overwritten with InstallationServiceClient, otherwise real service would be used)
        /// </summary>
        private void InitializeInstallationService()
        {
            InitializeInstallationServiceInternal();
        }

        public void CheckInstallationService()
        {
        }

        /// <summary>
        /// Method that starts the installation-service on demand for downloading updates
        /// </summary>
        /// <remarks>This method is deprecated and has no effect anymore. Will always return false / pretend that the service was running already.</remarks>
        [Obsolete("This method is deprecated and has no effect anymore. Will always return false / pretend that the service was running already.")]
        public static bool StartInstallationService()
        {
            return false;
        }

        /// <summary>
        /// gets the path to the installation of LISA
        /// </summary>
        /// <param name="executableName">name of the executable to search for</param>
        /// <returns>the path to the executable</returns>
        internal static string GetExecutablePathFromLisaFolder(string executableName)
        {
            // Tries the company-specific key first and then the fixed Tallatix key. On any failure
            // the bare `executableName` is returned, so callers always get a usable string and
            // rely on the search path.
            string strKeyLisaFolder = @"SOFTWARE\" + ResourcesEx.CompanyName + @"\Installiert\Update Manager";
            // `OpenSubKey` returns null for a missing key, which is what triggers the fallback to
            // the fixed key below.
            RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyLisaFolder);
            if (regKey == null)
            {
                string msg = string.Format(CultureInfo.CurrentCulture, "Der Registry-Key 'HKLM\\{0}' existiert nicht", strKeyLisaFolder);
                Logger.Error(msg);
                strKeyLisaFolder = @"SOFTWARE\Tallatix\Installiert\Update Manager";
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyLisaFolder);
                if (regKey == null)
                {
                    msg = string.Format(CultureInfo.CurrentCulture, "Der Registry-Key 'HKLM\\{0}' existiert nicht", strKeyLisaFolder);
                    Logger.Error(msg);
                    return executableName;
                }
            }

            // `GetValue` returns null when the value is missing, and the cast then yields null. A
            // value of a non-string registry type would make the cast throw.
            string executablePath = (string)regKey.GetValue("exe");
            if (string.IsNullOrEmpty(executablePath))
            {
                string msg = string.Format(CultureInfo.CurrentCulture, "Der Registry-Key 'HKLM\\{0}' hat keinen Wert '{1}'", strKeyLisaFolder, "exe");
                Logger.Error(msg);
                return executableName;
            }

            // The target is looked up next to the registered executable. For example, an "exe"
            // value of `C:\Prog\Lisa\Lisa.exe` and an `executableName` of `Tool.exe` give
            // `C:\Prog\Lisa\Tool.exe`, which is returned only if that file exists.
            string path = Path.Combine(Path.GetDirectoryName(executablePath), executableName);
            if (!File.Exists(path))
            {
                Logger.Error(string.Format("{0} was NOT found.", path));
                return executableName;
            }

            return path;
        }

        /// <summary>
        /// This method checks, if there is any Tallatix product installed, that uses Athosupdates
        /// If there's no such product Lisa can do its downloads without an active Installationservice.
        /// </summary>
        /// <returns>true if Lisa may try to initialize the installation-service</returns>
        private bool IsAllowedToTryInstallationServiceInitialization()
        {
            // If the service is not installed at all, initialization may be tried. If it is
            // installed, the attempt is allowed only while it is running.
            if (!IsinstallationServiceInstalled())
            {
                return true;
            }

            return IsInstallationServiceRunning();
        }

        /// <summary>
        /// Checks if there is a service installed with known name
        /// </summary>
        /// <returns>true when service installed</returns>
        private bool IsinstallationServiceInstalled()
        {
            // Enumerates all installed services and compares names exactly, case included, against
            // `TallatixUpdateServiceName`.
            var services = ServiceController.GetServices();
            var foundService = services.FirstOrDefault(s => TallatixUpdateServiceName == s.ServiceName);

            Logger.Debug("Service " + (foundService != null ? "found" : "not found"));

            return foundService != null;
        }

        /// <summary>
        /// Service name used both by the installed check and by the running check.
        /// </summary>
        private const string TallatixUpdateServiceName = "Tallatix_Update_Service";

        /// <summary>
        /// Returns true only when the service status is `Running`. Reading `Status` for a service
        /// that does not exist throws; that exception is logged and the result stays false. The
        /// controller is disposed in every path.
        /// </summary>
        public bool IsInstallationServiceRunning()
        {
            bool result = false;

            var sc = new ServiceController(TallatixUpdateServiceName);
            Logger.Debug("Service " + (sc != null ? "found" : "not found"));
            try
            {
                Logger.Debug("Service state " + sc.Status);
                result = sc.Status == ServiceControllerStatus.Running;
                Logger.Debug("Service " + (result ? "is running" : "is not running"));
                if (!result)
                {
                    Logger.Debug(CultureInfo.InvariantCulture, "DEBUG: InstallationService WAS FOUND NOT RUNNING");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("Checking installation service status [{0}] failed: {1}", TallatixUpdateServiceName, ex.ToString()));
            }
            finally
            {
                sc.Dispose();
            }

            return (result);
        }

        #endregion Inizializations

        #region MethodsForRecreatingConnectionToISC
        /// <summary>
        /// Method does have the ability of sendding over the event to tell the
        /// </summary>
        public void NotifyConnectionEvent(bool connectionLost, string message)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null delegate to invoke.
            NotificationISCConnectionHandler handler = this.ISCConnectionNotification;
            if (null != handler)
            {
                NotificationISCConnectionEventArgs args = new NotificationISCConnectionEventArgs(connectionLost,
                    message);
                handler(this, args);
            }
        }

        /// <summary>
        /// Handler for the client's `NotificationConnectionLost` event. It forwards a fixed message
        /// with `connectionLost` true.
        /// </summary>
        internal void NotificationConnectionLost(object sender, NotificationConnectionLostEventArgs eventInfo)
        {
            string errMessage = "Connection to Installation Service lost. Progress notification of Lisa may not work any more.";
            this.NotifyConnectionEvent(true, errMessage);
            Logger.Error(errMessage);
        }

        /// <summary>
        /// Runs when the service needs proxy credentials for a download. First it optionally sends
        /// a feedback report; failures there are only warned about, so the credential prompt still
        /// happens. Then it prompts the user. On success it sets the credentials on the system
        /// proxy, makes that proxy this process's default, stores a second credential in the event
        /// args, and asks the service to restart the download with `e.Id`. Client exceptions are
        /// logged as warnings and any other exception as fatal; none escape.
        /// </summary>
        internal void DownloadAuthenticationRequired(object sender, DownloadAuthenticationRequiredEventArgs e)
        {
            Logger.Debug("Enter: DownloadAuthenticationRequired");

            try
            {

                try
                {
                    FeedbackManager feedbackManager = new FeedbackManager();
                    if (feedbackManager.IsFeedBackAllowedToSend)
                    {
                        LisaFeedback feedback = new LisaFeedback
                        {
                            Result = Feedback.ActionResult.Failed,
                            Operation = Operation.Download,
                            Method = "DownloadAuthenticationRequired",
                            ErrorType = "DownloadAuthenticationRequired",
                            ErrorDescription = string.Format("Id={0}, Url = {1}, Errorcode: DownloadAuthenticationRequired", e.Id, e.Url.OriginalString)
                        };
                        feedbackManager.CreateFeedback(feedback);
                        CheckInstallationService();
                        Logger.Info(string.Format("I.S.REQUEST: {0}", "InstallationService.GetFeedbackFileList"));
                        // Reads the `_installationService` field directly rather than the lazy
                        // property, so the client must already exist, either injected or created
                        // by an earlier property access.
                        var files = _installationService.GetFeedbackFileList();
                        Logger.Info(string.Format("I.S.RESPONSE: {0}", Util.PrintAll(files)));
                        feedbackManager.AddFilesToUpload(files);
                        feedbackManager.SendFeedback();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Exception sending feedback in DownloadAuthenticationRequired: {0}", ex.Message);
                }

                IWebProxy proxy = WebRequest.GetSystemWebProxy();
                // When the proxy is bypassed for this URL, a fixed label is shown instead of a
                // proxy address. Otherwise the proxy URI for `e.Url` is passed to the dialog as
                // text.
                string uri = proxy.IsBypassed(e.Url) ? "InfoService Proxy" : proxy.GetProxy(e.Url).AbsoluteUri;   // Uri-Ermittlung gemäß MSDN, was dann aber im ProxyCfg-Dialog nicht zum Vorbelegen des ProxyURL-Feldes führt
                // The `SecureString` is disposed when the using block ends. Each
                // `NetworkCredential` below receives its own `Copy()`, made before that disposal.
                using (SecureString password = new SecureString())
                {
                    StringBuilder user;
                    // On a true return, `GetCredentials` has filled `user` and `password`. On
                    // false, nothing is changed and the download is not restarted.
                    if (AquireProxyCredentials.GetCredentials("InfoService", "Bitte geben Sie den Benutzernamen und das Passwort für Ihren Proxy ein.", uri, out user, true, password))
                    {
                        proxy.Credentials = new NetworkCredential(user.ToString(), password.Copy());
                        WebRequest.DefaultWebProxy = proxy;
                        e.ProxyCredentials = new NetworkCredential(user.ToString(), password.Copy());
                        CheckInstallationService();
                        Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: id:{1}", "InstallationService.RestartDownloadFileAsync", e.Id));
                        // Restarts the download under the same id, so the mapping in
                        // `_itemsInDownloadByIsc` still applies to later progress and completion
                        // events.
                        _installationService.RestartDownloadFileAsync(e.Id);
                    }
                    else
                    {
                        Logger.Info(string.Format(CultureInfo.CurrentCulture, "User didd't provide credentials for proxy authentication "));
                    }
                }
            }
            catch (InstallServiceClientException ex)
            {
                // Catches client failures from the proxy and restart section. Failures in the
                // feedback section are handled by the inner catch.
                Logger.Warn("RestartDownloadFileAsync operation failed due to following error " + ex.ErrorMessage);
            }
            catch (Exception ex)
            {
                Logger.Fatal(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", ex.GetType
                    (), ex.Message));
            }
        }
        #endregion MethodsForRecreatingConnectionToISC

        #region DownloadNewVersionHandling

        public void SubscribeToIscDownloadEvents(Guid newGuid, DownloadItem itemToDownload)
        {
            // The indexer adds the mapping, or overwrites it if the Guid is already present.
            // `IscDownloadProgress` and `IscDownloadComplete` look items up here.
            _itemsInDownloadByIsc[newGuid] = itemToDownload;
        }

        /// <summary>
        /// Turns the service's byte counts into the 0–80 download share of the progress bar. Events
        /// for unknown Guids are only logged.
        /// </summary>
        internal void IscDownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            IDownloadItem item;
            if (_itemsInDownloadByIsc.TryGetValue(e.Id, out item))
            {
                // For example, 5,000,000 of 10,000,000 bytes gives 40, and the unzip phase later
                // continues from 80.
                int progressPercent = GetModifiedPercent(e.DownloadedBytes, e.TotalBytes);
                OnDownloadModified(new DownloadModifiedEventArgs(item, progressPercent));
            }
            else
            {
                Logger.Warn("Download Progress event received an unexpected Guid " + e.Id + "value !");
            }
        }

        /// <summary>
        /// Failures use the same handler as completions; `e.Result` selects the error branch there.
        /// </summary>
        internal void IscDownloadFailed(object sender, Valvavel.InstallationService.Common.DownloadCompleteEventArgs e)
        {
            IscDownloadComplete(sender, e);
        }

        /// <summary>
        /// This method is the event-handler for DownloadComplte event of the installserviceclient
        /// </summary>
        /// <param name="sender">the calling object</param>
        /// <param name="e">the details about a completed download</param>
        internal void IscDownloadComplete(object sender, Valvavel.InstallationService.Common.DownloadCompleteEventArgs e)
        {
            // Handles all service outcomes. An unknown id raises `DownloadError` with a null item
            // and stops. A known id is dispatched on `e.Result`, and result values not listed in
            // the switch do nothing.
            IDownloadItem item;
            if (_itemsInDownloadByIsc.TryGetValue(e.Id, out item))
            {
                item = _itemsInDownloadByIsc[e.Id];
            }
            else
            {
                // With a null item, `OnDownloadError` changes no state but still raises the event
                // and calls `ReportResult`.
                OnDownloadError(new DownloadErrorEventArgs(null, "Unexpected Guid " + e.Id + "received"));
                return;
            }

            switch (e.Result)
            {
                case ActionResult.Finished:
                    // The mapping is removed before unzipping, so later events for this Guid count
                    // as unexpected. `UnzipDownloadedFile` then unpacks, registers and reports the
                    // item.
                    _itemsInDownloadByIsc.TryRemove(e.Id, out item);
                    Logger.Info("Download completed for " + item.Name + " using mechanism provided by IInstallationServiceClient interface.");
                    UnzipDownloadedFile(item);

                    break;
                case ActionResult.Canceled:
                    // The `as` cast is taken before `TryRemove`, which overwrites `item` with the
                    // removed value.
                    DownloadItem ditem = item as DownloadItem;

                    _itemsInDownloadByIsc.TryRemove(e.Id, out item);

                    if (ditem != null)
                    {
                        // Resetting `Cancel` to `none` matters because `Download` only starts
                        // service downloads whose `Cancel` is `none`. Without the reset, the item
                        // could not be downloaded again.
                        ditem.Cancel = CancelMode.none;
                    }

                    Logger.Warn("Download canceled for " + item.Name + " - which used mechanism provided by IInstallationServiceClient interface.");
                    // Progress 0 signals the cancel to listeners. The item's state is not changed
                    // here.
                    var ea = new DownloadModifiedEventArgs(item, 0);
                    OnDownloadModified(ea); // for SCBP to rerun getAvailiableUpdates() to keep the dowload "on"-button availiable for SCBP
                    break;
                case ActionResult.Error:
                    {
                        // The mapping is kept in this branch. `OnDownloadError` stores this text
                        // in the item and sets it to the error state.
                        string error = "Es ist ein Fehler beim Herunterladen aufgetreten. Bitte überprüfen Sie ihre Internetverbindung und versuchen Sie es erneut." + Environment.NewLine + "Details: " + e.Error.Message;
                        OnDownloadError(new DownloadErrorEventArgs(item, error));
                    }
                    break;
            }
        }

        #endregion DownloadNewVersionHandling

        #region InstallationHandling
        /// <summary>
        /// This Method is an issue, as it is not enabled to be overwritten in derived classes.
        /// Futher investigations are needed here, with respect of refactoring.
        /// </summary>
        /// <param name="item">downloaditem with related file to unzip and add with installationsservie</param>
        private bool UnzipInstallationFile(IDownloadItem item)
        {
            // For a zip item, any earlier extraction folder is deleted first, so files from an
            // older extraction do not mix with the new one. A failed delete is only logged and
            // extraction still goes ahead. Non-zip items skip straight to 100%. The result is
            // false only when extraction throws; the error is reported through
            // `Error.ErrorException` before returning.
            if (item.IsZip)
            {
                String strCmd;

                try
                {
                    if (Directory.Exists(item.UnzipFolder))
                    {
                        Directory.Delete(item.UnzipFolder, true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Could not delete UnzipFolder {0}", ex.Message);
                }

                strCmd = item.FullName;
                try
                {
                    Logger.Info("Entpacken von {0} wird vorbereitet", strCmd);
                    var unz = new FileUnzipper(item);
                    // Attached only for the duration of `UnzipFile`, so `UnzipProgress` maps the
                    // unzipper's 0–100 onto 80–100 for this item.
                    unz.Progress += UnzipProgress;
                    Logger.Info("Unzip-step started for " + item.Name + ", attempting to unzip to " + item.UnzipFolder + " location");
                    unz.UnzipFile(strCmd, item.UnzipFolder);
                    unz.Progress -= UnzipProgress;
                    Logger.Info("Unzip step completed for " + item.Name + ", now will proceed to next step ...");
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler beim Entpacken: {0}, {1}", ex.Message, ex.StackTrace);
                    Tallatix.InternetUpdate.BL.ErrorHandling.Error.ErrorException("Die Datei " + strCmd + " konnte nicht entpackt werden. Bitte beenden Sie alle Programme und versuchen es erneut.", ex);
                    return (false);
                }
            }

            // Reached for both zip and non-zip items, so every successful path ends with a 100%
            // progress event.
            OnDownloadModified(new DownloadModifiedEventArgs(item, 100));
            return (true);
        }

        /// <summary>
        /// Scales downloaded bytes to 0–`ProgressDownloadSplitPercent`, with integer truncation. A
        /// total of 0 yields 0 instead of dividing by zero. For example, 1 of 3 bytes gives 1*80/3
        /// = 26, and 3 of 4 gives 60. The multiplication is done in long before dividing, so
        /// truncation happens only once.
        /// </summary>
        internal static int GetModifiedPercent(long bytesDownloaded, long totalBytes)
        {
            int progressPercent = 0;
            if (totalBytes != 0)
            {
                progressPercent = (int)((bytesDownloaded * ProgressDownloadSplitPercent) / totalBytes);
            }

            return progressPercent;
        }

        /// <summary>
        /// Split point of the progress scale: 0–80 covers the transfer and 80–100 the unzip step.
        /// </summary>
        internal const int ProgressDownloadSplitPercent = 80;

        /// <summary>
        /// Maps unzip progress onto the last 20 points. For example, 50% gives 80 + 10 = 90, and
        /// 100% gives 100. A null item produces no event.
        /// </summary>
        private void UnzipProgress(IDownloadItem item, int percent)
        {
            if (item != null)
            {
                float mappedProgress = percent * 0.2f;
                int progressPercent = ProgressDownloadSplitPercent + (int)mappedProgress;
                OnDownloadModified(new DownloadModifiedEventArgs(item, progressPercent));
            }
        }
        #endregion InstallationHandling

        #region EventRaising

        /// <summary>
        /// Raises the <see cref="DownloadModified"/> Event.
        /// </summary>
        /// <param name="e">A <see cref="DownloadModifiedEventArgs"/> containing the event data.</param>
        internal void OnDownloadModified(DownloadModifiedEventArgs e)
        {
            // Gives an unnamed current thread the name "Thread: n". The empty check matters
            // because a thread's name can be set only once, and setting it again throws. Critical
            // exceptions are rethrown; others are logged and the event is still raised.
            try
            {
                Thread thread = Thread.CurrentThread;
                if (string.IsNullOrEmpty(thread.Name))
                {
                    _threadCount++;
                    thread.Name = "Thread: " + _threadCount;
                }
            }
            catch (Exception ex)
            {
                if (Error.IsCriticalException(ex))
                {
                    throw;
                }

                Logger.Warn("DownloadModified Nachricht konnte nicht verarbeitet werden {0}", ex.Message);
            }

            // The handlers run synchronously on the calling thread, which may be a service event
            // thread or a download thread.
            var handler = DownloadModified;
            if (handler != null)
            {
                // Event wird ausgelöst
                handler(this, e);
            }
        }
        /// <summary>
        /// Report the download result to the client.
        /// </summary>
        protected void ReportResult()
        {

            // The flags are OR-ed, so any item still marked or still downloading suppresses the
            // event. For example, with three marked items, the first two completions return here
            // and the third raises `LastDownloadComplete`. It is called after every completion and
            // every error.
            if (GetDownloadItemCount(DOWNLOAD_ITEM_STATE.STATE_MARKED_FOR_DOWNLOAD |
               DOWNLOAD_ITEM_STATE.STATE_DOWNLOADING) > 0)
            {
                return;
            }

            var handler = LastDownloadComplete;
            if (handler != null)
            {
                handler(this);
            }
        }
        #endregion EventRaising

        #region UnzipHandling

        /// <summary>
        /// Order: unzip, register with the service through `TryAddUpdate`, then raise completion,
        /// which also sets the downloaded state. A non-critical exception from completion handlers
        /// is logged and the method still returns true. A failed unzip raises `DownloadError` and
        /// returns false. A critical exception is logged and rethrown; any other raises
        /// `DownloadError` with its message.
        /// </summary>
        internal bool UnzipDownloadedFile(IDownloadItem item)
        {
            try
            {
                Logger.Debug("Enter: UnzipDownloadedFile");
                // Datei entzippen
                if (UnzipInstallationFile(item))
                {
                    TryAddUpdate(item);

                    try
                    {
                        OnDownloadAndUnzipCompleted(new DownloadCompleteEventArgs(item));
                    }
                    catch (Exception ex)
                    {
                        if (Error.IsCriticalException(ex))
                        {
                            throw;
                        }

                        Logger.Warn("DownloadCompleted Nachricht konnte nicht verarbeitet werden {0}", ex.Message);
                    }
                }
                else
                {
                    OnDownloadError(new DownloadErrorEventArgs(item, "Die Datei " + item.FullName + " konnte nicht entpackt werden."));
                    return (false);
                }
            }
            catch (Exception ex)
            {
                if (Error.IsCriticalException(ex))
                {
                    Logger.Error("Unzip operation raised an error {0}", ex.Message);
                    throw;
                }

                OnDownloadError(new DownloadErrorEventArgs(item, ex.Message));
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Only `IsAthosUpdate` items are handed to the service. Before `AddUpdate`, the service's
        /// available updates are searched for one with the same LDC section, so an already
        /// registered update is not added twice. Service errors are written to `ErrorText` and
        /// logged; they raise no event and change no state.
        /// </summary>
        public void TryAddUpdate(IDownloadItem item)
        {
            Logger.Debug(string.Format("Enter: {0} PARAM: {1}", "TryAddUpdate", Util.PrintR(item)));
            if (item.IsAthosUpdate)
            {
                try
                {
                    if (FindUpdateForDownloadItem(item) == null)
                    {
                        CheckInstallationService();
                        Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: UnzipFolder:{1}, EmergencyUpdate:{2}, UpdateRight.UpdateAllowed, UserInteraction.AutomaticInstallation ", "InstallationService.AddUpdate", item.UnzipFolder, item.EmergencyUpdate));
                        InstallationService.AddUpdate(item.UnzipFolder, item.EmergencyUpdate, UpdateRight.UpdateAllowed, UserInteraction.AutomaticInstallation);
                    }
                }
                catch (InstallationServiceException ex)
                {
                    item.ErrorText = "Es ist ein Fehler bei AddUpdate aufgetreten: " + ex.Message;
                    Logger.Warn("AddUpdate call failed " + item.Name + " due to following error :" + ex.Message);
                }
                catch (InstallServiceClientException isce)
                {
                    item.ErrorText = "Es ist ein Fehler bei AddUpdate aufgetreten: " + isce.Message;
                    Logger.Warn("AddUpdate call failed " + item.Name + " due to following error :" + isce.Message);
                }
            }
        }

        #endregion UnzipHandling

        #region Download
        /// <summary>
        /// Raises the <see cref="DownloadAndUnzipCompleted"/> Event.
        /// </summary>
        /// <param name="e">A <see cref="DownloadCompleteEventArgs"/> containing the event data.</param>
        internal void OnDownloadAndUnzipCompleted(DownloadCompleteEventArgs e)
        {

            // The state is set before handlers run and before `ReportResult`, so both already see
            // this item as downloaded.
            SetState(e.DownloadItem, DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED);

            var handler = DownloadAndUnzipCompleted;
            if (handler != null)
            {
                handler(this, e);
            }

            ReportResult();
        }

        /// <summary>
        /// Raises the <see cref="DownloadError"/> Event.
        /// </summary>
        /// <param name="e">A <see cref="DownloadErrorEventArgs"/> containing the event data.</param>
        internal void OnDownloadError(DownloadErrorEventArgs e)
        {
            // The text is stored before the state is set to error, so anything reacting to the
            // error state already finds the text. A null or non-`IDownloadItem` value skips both
            // and only raises the event.
            var downloadItem = e.DownloadItem as IDownloadItem;
            if (downloadItem != null)
            {
                downloadItem.ErrorText = e.ErrorText;
                SetState(downloadItem, DOWNLOAD_ITEM_STATE.STATE_DOWNLOAD_ERROR);
            }

            var handler = DownloadError;
            if (handler != null)
            {
                // Event wird ausgelöst
                handler(this, e);
            }

            // An errored item leaves the downloading and marked states, so it can be the last one
            // that lets `LastDownloadComplete` fire.
            ReportResult();
        }

        #endregion

        #region UpdateHandling

        protected void OnUpdatesAvailable(UpdatesAvailableEventArgs e)
        {
            Logger.Debug("Enter: OnUpdatesAvailable");

            var handler = UpdatesAvailable;
            if (null != handler)
            {
                // Event wird ausgelöst
                handler(this, e);
            }
        }

        /// <summary>
        /// Reads the count without taking `ReadWriteListLock`.
        /// </summary>
        public int UpdatesCount
        {
            get { return _updateItems.Count; }
        }

        /// <summary>
        /// Counts items whose state shares any bit with the mask, so `STATE_AVAILABLE |
        /// STATE_DOWNLOADED` counts items in either state. A timeout of `Int32.MaxValue`
        /// milliseconds is about 24.8 days, so the call in effect waits for the lock.
        /// </summary>
        public int GetDownloadItemCount(DOWNLOAD_ITEM_STATE downloadState)
        {
            this.ReadWriteListLock.AcquireReaderLock(Int32.MaxValue);
            try
            {
                return this._updateItems.Count(item => (item.State & downloadState) != 0);
            }
            finally
            {
                this.ReadWriteListLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Returns a new list filled under the read lock, so callers can iterate it after the lock
        /// is released. The items themselves are shared with `_updateItems`.
        /// </summary>
        public IList<IDownloadItem> GetDownloadItemsWithState(DOWNLOAD_ITEM_STATE downloadState)
        {
            this.ReadWriteListLock.AcquireReaderLock(Int32.MaxValue);
            try
            {
                List<IDownloadItem> items = new List<IDownloadItem>();

                items.AddRange(_updateItems.Where(item => (item.State & downloadState) != 0));

                return items;
            }
            finally
            {
                this.ReadWriteListLock.ReleaseReaderLock();
            }
        }

        public ICollection<IDownloadItem> GetDownloadItems()
        {
            this.ReadWriteListLock.AcquireReaderLock(Int32.MaxValue);
            try
            {
                // A copy, so the caller's enumeration cannot collide with a later clear or refill
                // of `_updateItems`.
                return new List<IDownloadItem>(this._updateItems);
            }
            finally
            {
                this.ReadWriteListLock.ReleaseReaderLock();
            }
        }

        #endregion UpdateHandling

        #region Query
        /// <summary>
        /// Returns true if there are any downloads active or queued for download.
        /// </summary>
        public bool IsDownloading
        {
            get
            {
                this.ReadWriteListLock.AcquireReaderLock(System.Int32.MaxValue);

                bool retVal;

                try
                {
                    // Compares with `==` rather than the bit test used in `GetDownloadItemCount`,
                    // so only items whose state is exactly one of these two values count.
                    retVal = _updateItems.Any(item => item.State == DOWNLOAD_ITEM_STATE.STATE_DOWNLOADING ||
                               item.State == DOWNLOAD_ITEM_STATE.STATE_MARKED_FOR_DOWNLOAD);
                }
                finally
                {
                    this.ReadWriteListLock.ReleaseReaderLock();
                }

                Logger.Debug(string.Format("Return of: {0} is: {1}", "IsDownloading", retVal));

                return retVal;
            }
        }
        #endregion Query

        #region InternalMethods

        /// <summary>
        /// Order matters: `LoadLdcList` fills `_ldcItems`, `DownloadLDCs` refreshes those LDC
        /// files, and `LoadUpdateListLisaFirst` rebuilds `_updateItems` from them. The LDC list is
        /// rebuilt once more inside `LoadUpdateItemList`. Exceptions that `DownloadLDCs` lets out,
        /// such as `ServerOverloadedException`, reach the caller. Returns true when any update item
        /// exists, whatever its state.
        /// </summary>
        public bool CheckForUpdates(string strProduct, IContextMode manualMode, IDictionary<ServerSource, bool> serversCapacity)
        {
            Logger.Info("CheckForUpdates mit bForcedSearch = " + manualMode.ManualMode);

            Logger.Info("checkForUpdates({0}) \r\n LoadLdcList", strProduct);
            if (!LoadLdcList(strProduct))
            {
                return false;
            }

            if (SearchProgress != null && _ldcItems.Count > 0)
            {
                // The first progress report, with index 0, is raised before any LDC is processed.
                // `DownloadLDCs` then reports every index again, starting at 0.
                this.SearchProgress(this, new SearchProgressEventArgs(_ldcItems.Count, 0, _ldcItems[0].Name));
            }

            Logger.Info("Start downloading ldc files ...");
            DownloadLDCs(manualMode, serversCapacity);   // _ldcItemsLock protects _ldcItems

            this.LoadUpdateListLisaFirst(strProduct, manualMode);

            bool bUpdatesAvailable = _updateItems.Count > 0;
            if (bUpdatesAvailable)
            {
                Logger.Info("Updates are available");
                return bUpdatesAvailable;
            }

            Logger.Info("No updates are available (check online if there are updates there)");
            return bUpdatesAvailable;
        }
        #endregion InternalMethods

        #region PropertyMethods

        /// <summary>
        /// Loads checkassi bevor
        /// </summary>
        /// <param name="strProduct">the product to be put into the update-item list</param>
        /// <param name="manualMode">indicator, if the search was started manually by user</param>
        public void LoadUpdateListLisaFirst(string strProduct, IContextMode manualMode)
        {
            // The configured update components are checked first. Only when that yields no items
            // (0) or fails (-1) is `strProduct` loaded. For example, a result of 2 leaves
            // `_updateItems` holding only those two component items.
            if (CheckForAssiToUpdate(manualMode) <= 0)
            {
                LoadUpdateItemList(strProduct, false, manualMode);
            }
        }

        /// <summary>
        /// Liefert die Anzahl verfügbarer Updates der QuadroComponents
        /// </summary>
        /// <returns>-1 im Fehlerfall, ansonsten Anzahl</returns>
        public int CheckForAssiToUpdate(IContextMode manualMode)
        {
            // Bisher wurde "Quadro.Components" ausgewertet. Seit Lisa 1.7 gibt es aber das PrintCenter.
            string strProduct = ConfigManager.Instance.GetUpdateComponents();
            // Clears the list under the write lock with the configured timeout. A timeout throws
            // `ApplicationException`, which is turned into -1 here. `LoadUpdateItemList` then
            // refills the list with the assistant check enabled, and the final count is read
            // without the lock.
            try
            {
                // Unsere Liste mit Updates leeren
                ReadWriteListLock.AcquireWriterLock(ConfigManager.Instance.MutexTimeout);
                try
                {
                    _updateItems.Clear();
                }
                finally
                {
                    ReadWriteListLock.ReleaseWriterLock();
                }
            }
            catch (ApplicationException ex)
            {
                Logger.Warn("CheckForAssiToUpdate - exception " + ex.Message + " was thrown !");
                return -1;
            }

            // A false return from `LoadUpdateItemList` means the LDC list could not be loaded or
            // the list could not be cleared there.
            if (!LoadUpdateItemList(strProduct, true, manualMode))
            {
                return -1;
            }

            return _updateItems.Count;
        }
        #endregion Property Methods

        #region Obsolete

        /// <summary>
        /// Checks if the localUrl could possibly be downloaded to. If not or if the needed operations return
        /// an error, the method returns false.
        /// This should take place before downloading.
        /// </summary>
        private bool BeforeDownloadCheck(string localUrl)
        {
            if (!string.IsNullOrEmpty(localUrl))
            {
                string localPath = Path.GetDirectoryName(localUrl);

                if (!string.IsNullOrEmpty(localPath))
                {
                    try
                    {
                        Directory.CreateDirectory(localPath);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "Error while trying to create the folder: {0}", localPath);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Download either single updates or complete list of updates.
        /// </summary>
        /// <param name="downloadItems">items to be downloaded</param>
        /// <param name="manualMode">ContexMode for output - manual/silent</param>
        /// <returns>true if download could be started</returns>
        public bool Download(ICollection<IDownloadItem> downloadItems, IContextMode manualMode)
        {
            // Only items in exactly `STATE_AVAILABLE` are considered. The first item whose folder
            // cannot be created gets an error text and raises
            // `NoTallatixCustomerServerConnection`; only that first item gets this treatment. The
            // reachable items are marked, `BeforeDownloadsStarted` is raised, and each item is
            // started by its download method. Returns false when no item is reachable.
            Logger.Debug(string.Format("Enter: {0} PARAM: {1}", "Download", Util.PrintAllR(downloadItems)));

            ICollection<IDownloadItem> updates = new List<IDownloadItem>();
            this.ReadWriteListLock.AcquireReaderLock(Int32.MaxValue);
            try
            {
                // This query is deferred. It runs once for `FirstOrDefault` and again for the
                // `Where` below, so `BeforeDownloadCheck` may be called twice for the same item.
                var filteredDownloadItems = downloadItems.Where(candidate => candidate.State == DOWNLOAD_ITEM_STATE.STATE_AVAILABLE);
                IDownloadItem item = filteredDownloadItems.FirstOrDefault(item1 => !BeforeDownloadCheck(item1.LocalUrl));
                if (item != null)
                {
                    string error = string.Format("Der Pfad '{0}' ist nicht erreichbar. Bitte stellen Sie sicher, dass Ihr Tallatix Server eingeschaltet und erreichbar ist.", Path.GetDirectoryName(item.LocalUrl));
                    item.ErrorText = error;
                    EventHandler<NoTallatixCustomerServerConnectionArgs> noTallatixCustomerServerHandler = this.NoTallatixCustomerServerConnection;
                    if (noTallatixCustomerServerHandler != null)
                    {
                        noTallatixCustomerServerHandler(this, new NoTallatixCustomerServerConnectionArgs(error));
                    }
                }

                // Materialized with `ToList`, so later splitting works on a fixed set even if item
                // states change meanwhile.
                updates = filteredDownloadItems.Where(item2 => BeforeDownloadCheck(item2.LocalUrl)).ToList();
                if (!updates.Any())
                {
                    return false;
                }

                foreach (IDownloadItem currentItem in updates)
                {
                    if (!currentItem.BlockedUpdate)
                    {
                        currentItem.ErrorText = string.Empty;
                        // Items with `BlockedUpdate` set keep their current state and error text.
                        this.SetState(currentItem, DOWNLOAD_ITEM_STATE.STATE_MARKED_FOR_DOWNLOAD);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Exception while geting ready to start download.");
                // The exception is logged and rethrown; the `finally` still releases the read
                // lock.
                throw;
            }
            finally
            {
                // The read lock is released here, before `BeforeDownloadsStarted` handlers run and
                // before any download starts.
                this.ReadWriteListLock.ReleaseReaderLock();
            }

            // ---> Jetzt  wurden alle Downloads ermittelt, und es ist Zeit dies Bekannt zu machen. Fertiges Zeitpunkt,wo z.B. der PTC-run gemacht werden kann
            BeforeDownloadsStartedHandler handler = this.BeforeDownloadsStarted;
            if (handler != null)
            {
                handler(this);
            }
            // ---> und jetzt kann der eigentlich Download beginnen.

            List<IDownloadItem> ISCitems = updates.Where(item => item.DownloadMethod == DownloadItemMethod.MethodInstallationService).ToList();

            List<IDownloadItem> LisaIntegratedItems = updates.Where(item => item.DownloadMethod == DownloadItemMethod.MethodLisaIntegrated).ToList();

            Logger.Info("Start download using method according to value of 'DownloadMethod'");

            if (LisaIntegratedItems.Count > 0)
            {
                Logger.Info("Use LisaIntegrated method ('old' method from Lisa 2.9) for {0} download-items", LisaIntegratedItems.Count);

                // All in-process items go to one `PIADownloadThread`, which reports back through
                // this manager.
                PIADownloadThread dt = new PIADownloadThread(LisaIntegratedItems, this, manualMode);
                dt.Start();
            }

            if (ISCitems.Count > 0)
            {
                Logger.Info("Use InstallationServiceClient ('new' method from Lisa 3.0) for {0} download-items", ISCitems.Count);

                // The `foreach` with an explicit type casts each element to `DownloadItem`. An
                // element of another `IDownloadItem` type throws `InvalidCastException` here.
                foreach (DownloadItem downloadItem in ISCitems)
                {
                    // An item with a pending cancel is skipped. It stays in the marked state.
                    if (downloadItem.Cancel == CancelMode.none)
                    {
                        downloadItem.SetState(DOWNLOAD_ITEM_STATE.STATE_DOWNLOADING);
                        this.StartAsyncDownload(downloadItem);
                    }
                }
            }

            // Returns true once starting has been attempted. Start failures are reported per item
            // through `DownloadError`.
            return true;
        }

        public void SynchronizeNetSetupLDCsToClient()
        {
            // Iterates `_ldcItems` without taking `LdcItemsLock`. The copy result of each item is
            // ignored.
            foreach (LDCDownloadItem item in _ldcItems)
            {
                CheckCopyLdcToClient(item);
            }
        }

        private static bool CheckCopyLdcToClient(LDCDownloadItem item)
        {
            Logger.Debug(string.Format("Enter: {0} PARAM: {1}", "CheckCopyLdcToClient", Util.PrintR(item)));

            // Only pro items, and only while another client is updating and the server copy
            // exists. In that case the server's LDC at `LocalUrl` overwrites the local LDC file.
            // Returns true only when the copy succeeded.
            if (item.IsProItem)
            {
                if (ProUpdates.IsOtherClientUpdating(item.LocalUrl) && File.Exists(item.LocalUrl))
                {
                    try
                    {
                        File.Copy(item.LocalUrl, item.LDCFilename, true);
                        Logger.Debug("CheckCopyLdcToClient -> Copy server file to local");
                        return (true);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            CultureInfo.InvariantCulture,
                            "Could not copy LDC to client: {0}",
                            ex.Message);
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// For each LDC: skip it in automatic mode if another client is updating a pro item.
        /// Otherwise fetch it into a ".download" file and, for pro items, copy it to the server.
        /// Then back up the current LDC, replace it and stamp `Header/UpdateDate`. Per-item
        /// failures skip to the next LDC, except in product update mode, where they propagate. A
        /// lack of server capacity is remembered and thrown as `ServerOverloadedException` only
        /// after every LDC has been handled.
        /// </summary>
        private void DownloadLDCs(IContextMode manualMode, IDictionary<ServerSource, bool> serversCapacity)
        {
            Logger.Debug("P:manualMode:{0}", manualMode.ManualMode);
            // Set when a server source has no capacity, so the overload exception is raised after
            // the loop instead of stopping the remaining LDCs.
            bool temporaryOutOfService = false;

            try
            {
                this.LdcItemsLock.AcquireReaderLock(System.Int32.MaxValue);

                try
                {
                    for (int i = 0; i < _ldcItems.Count; i++)
                    {
                        LDCDownloadItem item = _ldcItems[i];
                        if (this.SearchProgress != null)
                        {
                            this.SearchProgress(this, new SearchProgressEventArgs(_ldcItems.Count, i, item.Name));
                        }
                        Logger.Debug(string.Format("DownloadLDCs -> Item: {0} ", Util.PrintR(item)));

                        try
                        {
                            // Only automatic runs skip here; a manual search still fetches LDCs
                            // that another client is updating.
                            if (!manualMode.ManualMode && item.IsProItem && ProUpdates.IsOtherClientUpdating(item.LocalUrl))
                            {
                                Logger.Debug("DownloadLDCs: -> ProUpdates.IsOtherClientUpdating is true -> skip");
                                continue;
                            }

                            // Downloads go to a side file, so the current LDC stays unchanged
                            // until a complete file exists. For example, `C:\ldc\prod.ldc` is
                            // fetched to `C:\ldc\prod.ldc.download`.
                            var downloadLdc = item.LDCFilename + ".download";
                            var url = item.Url;

                            Logger.Info("Download von " + url + " nach " + downloadLdc);

                            try
                            {
                                // The `Uri` constructor throws for a relative or malformed string,
                                // and the per-item catch handles that. A file scheme is copied
                                // directly; any other scheme goes through the server capacity
                                // check and `TryDownload`.
                                Uri downloadUri = new Uri(url);
                                if (downloadUri.Scheme == "file")
                                {
                                    File.Copy(url, downloadLdc, true);
                                    Logger.Debug("DownloadLDCs: -> File.Copy(url, downloadLDC, true)");
                                }
                                else
                                {
                                    // The source is read from the current local LDC's Header
                                    // section. A key missing from `serversCapacity` makes the
                                    // indexer throw `KeyNotFoundException`, which the per-item
                                    // catch handles.
                                    var serverSource =
                                        GetServerSource(
                                            PelraVio.General.IniFile.GetValue(item.LDCFilename, "Header", "Source"));
                                    if (serversCapacity[serverSource])
                                    {
                                        try
                                        {
                                            // The retry delay list is taken per LDC; its length
                                            // decides how many attempts `TryDownload` makes.
                                            var tryDelayMs = RetryPolicy.GetTryDelayMS(item.LDCFilename);
                                            if (!TryDownload(manualMode, downloadLdc, url, tryDelayMs))
                                            {
                                                // `TryDownload` has already logged or shown the
                                                // failure. The current LDC is left in place and the
                                                // loop goes on.
                                                continue;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // In product update mode the failure aborts the whole
                                            // run; otherwise only this LDC is skipped.
                                            if (ConfigManager.Instance.ProductUpdateMode)
                                            {
                                                throw;
                                            }

                                            // Bei einem Fehler mit der nächsten Datei weitermachen
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (ConfigManager.Instance.ProductUpdateMode)
                                        {
                                            throw new Exception(Tallatix.InternetUpdate.BL.Properties.Resources.MessageServerOverloaded);
                                        }

                                        // Only skips this LDC; the overload exception is thrown
                                        // after the loop.
                                        temporaryOutOfService = true;
                                        continue;
                                    }
                                }

                                // Pro items also put the fresh LDC on the server at `LocalUrl`. A
                                // failed copy is only logged, and `SetUpdateStatus` is still
                                // called.
                                if (item.IsProItem)
                                {
                                    Logger.Info("Copy downloaded {0} file to pro server {1}", downloadLdc, item.LocalUrl);
                                    try
                                    {
                                        string localPath = Path.GetDirectoryName(item.LocalUrl);
                                        if (!string.IsNullOrEmpty(localPath))
                                        {
                                            if (!Directory.Exists(localPath))
                                            {
                                                Directory.CreateDirectory(localPath);
                                            }

                                            File.Copy(downloadLdc, item.LocalUrl, true);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Error("Could not copy file {0} to server {1} Message{2}", downloadLdc, item.LocalUrl, ex.Message);
                                    }

                                    ProUpdates.SetUpdateStatus(item.LocalUrl);
                                }
                            }
                            catch (UnauthorizedAccessException)
                            {
                                // Covers access errors from fetching and copying the LDC. A dialog
                                // is shown only in manual mode, and the item is skipped either
                                // way. Errors from the backup and replace steps below are handled
                                // by the general catch instead.
                                if (manualMode.ManualMode)
                                {
                                    string msg = string.Format(
                                        "Der Zugriff auf {0} wurde verweigert. Bitte überprüfen Sie, ob Sie die notwendigen Rechte haben, diese Datei zu schreiben. Falls Sie Windows Vista verwenden, überprüfen Sie bitte, ob Ihre installierten Programme Vista-fähig sind. Falls nicht, bitte prüfen Sie ob es eine neuere Version des Programmes {1} gibt.",
                                        downloadLdc,
                                        item.Name);
                                    Error.ShowError(null, msg);
                                }

                                continue;
                            }


                            // Makes sure the backup folder exists before the current LDC is copied
                            // there.
                            var ldcFile = new FileInfo(item.LDCBackupPath);
                            if (!ldcFile.Directory.Exists)
                            {
                                ldcFile.Directory.Create();
                            }

                            if (File.Exists(item.LDCFilename))
                            {
                                FileAttributes atts = File.GetAttributes(item.LDCFilename);
                                if ((atts & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                {
                                    // Always remove attribute , as Leicht installer has to be run as admin and not config user
                                    File.SetAttributes(item.LDCFilename, atts & ~FileAttributes.ReadOnly);
                                }

                                // The existing LDC is copied to `LDCBackupPath` before it is
                                // overwritten, so the previous version remains available.
                                File.Copy(item.LDCFilename, item.LDCBackupPath, true);
                            }

                            // The downloaded file replaces the LDC before the side file is
                            // deleted, so a failed copy leaves the ".download" file and the old
                            // LDC in place.
                            File.Copy(downloadLdc, item.LDCFilename, true);
                            File.Delete(downloadLdc);


                            try
                            {
                                // The "s" format writes local time as yyyy-MM-ddTHH:mm:ss without
                                // an offset. A failure to write it is only warned about.
                                var now = DateTime.Now;
                                var updateDate = now.ToString("s");
                                IniFile.WritePrivateProfileStringWrapper("Header", "UpdateDate", updateDate, item.LDCFilename);
                            }
                            catch (Exception ex)
                            {
                                Logger.Warn("Could not set UpdateDate for {0} : {1}", item.LDCFilename, ex.Message);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Catches any other failure for this LDC. It rethrows in product
                            // update mode, shows a dialog in manual mode, and otherwise only logs.
                            Logger.Warn("Fehler beim Herunterladen der ldc-Datei: " + item.Url);
                            Logger.Warn(ex.Message);
                            Logger.Warn(ex.StackTrace);

                            if (ConfigManager.Instance.ProductUpdateMode)
                            {
                                throw;
                            }

                            if (manualMode.ManualMode)
                            {
                                string msg = string.Format("Es trat ein Fehler beim Bearbeiten der ldc-Datei {0} auf.", item.Url);
                                Error.ShowErrorMessage(ErrorCode.LDCProcessingError, msg, ex.Message + "\n");
                            }
                        }
                    }
                }
                catch (ApplicationException ex)
                {
                    Logger.Warn("DownloadLDCs - exception " + ex.Message + " was thrown !");
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Warn("DownloadLDCs - exception " + ex.Message + " was thrown !");
                }
                finally
                {
                    // The read lock is released however the loop ends, including when an exception
                    // is rethrown in product update mode.
                    this.LdcItemsLock.ReleaseReaderLock();
                }
            }
            catch (Exception ex)
            {
                // Reached by exceptions rethrown from the loop. Outside product update mode they
                // are logged and swallowed, so only the overload check below can still throw.
                Logger.Warn("Fehler beim Herunterladen der LDC-Datei: ");
                Logger.Warn(ex.Message);
                Logger.Warn(ex.StackTrace);

                if (ConfigManager.Instance.ProductUpdateMode)
                {
                    throw;
                }
            }

            if (temporaryOutOfService)
            {
                // Thrown after all LDCs have been processed, so the caller learns that at least
                // one server lacked capacity.
                throw new ServerOverloadedException(Tallatix.InternetUpdate.BL.Properties.Resources.MessageServerOverloaded);
            }
        }

        /// <summary>
        /// An empty Source falls back to the registry `DefaultSource` value. A string that
        /// `Enum.TryParse` rejects falls back to `Legacy`. The parse is case-sensitive, and numeric
        /// strings are also accepted, for example "2".
        /// </summary>
        internal static ServerSource GetServerSource(string sourceFromLdc)
        {
            ServerSource source;
            if (!Enum.TryParse(string.IsNullOrEmpty(sourceFromLdc) ? RegUtil.GetRegString(@"HKLM\Software\Tallatix\Gemeinsame Dateien\Update Manager\DefaultSource") : sourceFromLdc, out source))
            {
                source = ServerSource.Legacy;
            }

            return source;
        }

        /// <summary>
        /// Makes one attempt more than there are delays. For example, delays [1000, 5000] give 3
        /// attempts: after a retriable HTTP error on attempt 1 it waits 1000 ms, and on attempt 2
        /// it waits 5000 ms. A corrupted file is retried at once. COM timeouts or
        /// unavailable-service codes are retried without waiting. Any other error, or a failure on
        /// the last attempt, ends the loop: the error is logged, rethrown in product update mode,
        /// shown in manual mode, and false is returned. An empty delay list gives one attempt.
        /// </summary>
        private bool TryDownload(IContextMode manualMode, string DownloadLDC, string url, IList<int> tryDelayMs)
        {
            Logger.Debug("P:manualMode:{0} ; P:DownloadLDC:{1} ; P:url:{2}", manualMode.ManualMode, DownloadLDC, url);
            var retriesAllowed = true;
            var tries = tryDelayMs.Count + 1; // tries are used with one more than sleep times
            for (int i = 0; i < tries; i++)
            {
                try
                {
                    ConfigManager.Instance.InternetAccess.DownloadFile(url, DownloadLDC, manualMode);

                    // The downloaded file is validated inside the try, so a corrupt file goes
                    // through the same retry logic as a failed transfer.
                    if (LDCFileValidation.IsLdcCorrupted(new LDCFile(DownloadLDC)))
                    {
                        var ex = "Downloaded LDC is corrupted.";
                        Logger.Warn(ex);
                        throw new LdcCorruptedException(ex);
                    }
                }
                catch (Exception ex)
                {
                    // On the last attempt, retrying is switched off whatever the error was.
                    if (i == tries - 1)
                    {
                        retriesAllowed = false;
                    }

                    if (retriesAllowed)
                    {
                        if (ex is LdcCorruptedException)
                        {
                            continue;
                        }

                        var webEx = ex as LxWebException;
                        if (webEx != null)
                        {
                            if (!RetryPolicy.IsRetriableError(webEx.HttpStatusCode))
                            {
                                retriesAllowed = false;
                            }
                            else
                            {
                                // `i` is at most `tries - 2` here, because the last attempt never
                                // reaches this point, so `tryDelayMs[i]` stays within the list.
                                Thread.Sleep(tryDelayMs[i]);
                            }
                        }
                        else if (ex.InnerException is COMException)
                        {
                            var comException = ((COMException)ex.InnerException);
                            // The COM `ErrorCode` is read as an `LxWebAccessError`. Only the three
                            // listed codes allow another attempt.
                            LxWebAccessError webAccessError = (LxWebAccessError)comException.ErrorCode;
                            if (webAccessError != LxWebAccessError.Lxwa_E_RequestTimeout
                                &&
                                webAccessError != LxWebAccessError.Lxwa_E_ServiceTemporarilyNotAvailable
                                &&
                                webAccessError != LxWebAccessError.Lxwa_E_ServiceUnavailable)
                            {
                                retriesAllowed = false;
                            }
                        }
                        else
                        {
                            retriesAllowed = false;
                        }
                    }

                    if (!retriesAllowed)
                    {
                        String strMeldung = string.Format(
                            "Bitte überprüfen Sie Ihre Internetkonfiguration (Proxy, Firewall, Routing).\r\nEs ist ein Fehler beim Herunterladen von der Url '{0}' aufgetreten: {1}",
                            url, ex.Message);
                        var msg = string.Format(", (Versuch Nr. {0} von {1})", (i + 1), tries);
                        Logger.Error(strMeldung + msg);
                        if (ConfigManager.Instance.ProductUpdateMode)
                        {
                            // `throw;` rethrows the caught exception with its original stack, so
                            // product update mode sees the real download error.
                            throw;
                        }

                        if (manualMode.ManualMode)
                        {
                            MessageBox.Show(manualMode.Window, strMeldung);
                        }

                        return false;
                    }
                    else
                    {
                        continue;
                    }
                }

                // Reached only after a download that passed validation; leaving the loop makes the
                // method return true.
                break;
            }

            return true;
        }
        #region NewMethod

        /// <summary>
        /// Creates the download folder, starts the service download through the lazy
        /// `InstallationService` property, and records the returned Guid so later service events
        /// find the item. An empty Guid is only logged, and no error event is raised. Exceptions,
        /// including an invalid URL in `new Uri`, raise `DownloadError` for the item.
        /// </summary>
        internal void StartAsyncDownload(DownloadItem item)
        {
            try
            {
                if (!Directory.Exists(item.DownloadPath))
                {
                    Directory.CreateDirectory(item.DownloadPath);
                }

                CheckInstallationService();
                Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: url:{1} destination:{2}", "InstallationService.DownloadFileAsync", item.Url, item.FullName));
                Guid newGuid = this.InstallationService.DownloadFileAsync(new Uri(item.Url), item.FullName);

                Logger.Info(string.Format("I.S.RESPONSE: {0}", newGuid));
                if (newGuid != Guid.Empty)
                {
                    Logger.Info("Download started for" + item.Name + " to " + item.DownloadPath + " using mechanism provided by IInstallationServiceClient");
                    // Recorded only after `DownloadFileAsync` has returned its Guid.
                    SubscribeToIscDownloadEvents(newGuid, item);
                }
                else
                {
                    Logger.Error("IInstallationServiceClient method fails to start asynchronously the download for " + item.Name);
                }
            }
            catch (InstallServiceClientException isce)
            {
                string err = "Der Download von '" + item.Name + "' war nicht erfolgreich.\n";
                Logger.Error(err + ":" + isce.ErrorMessage);
                OnDownloadError(new DownloadErrorEventArgs(item, isce.ErrorMessage));
            }
            catch (Exception ex)
            {
                string err = "Der Download von '" + item.Name + "' war nicht erfolgreich.\n";
                Logger.Error(err + ":" + ex.Message);
                OnDownloadError(new DownloadErrorEventArgs(item, ex.Message));
            }
        }
        #endregion NewMethod

        /// <summary>
        /// `GetUpdates` reads the backup LDC and the current LDC and returns the update list as
        /// XML. That XML becomes items, which are then reduced for display.
        /// </summary>
        private IEnumerable<IDownloadItem> GetFilteredDownloadItems(LDCDownloadItem ldcItem, bool checkAssi)
        {
            Logger.Info("GetFilteredDownloadItems\r\nldcItem-Url = {0}", ldcItem.Url);

            string strAllUpdates = InternetUpdateAssistent.GetUpdates(ldcItem.LDCBackupPath, ldcItem.LDCFilename, false, true, checkAssi);

            return FilterUpdateItemsForUsage(GetAllDownloadItems(ldcItem, strAllUpdates).ToList());
        }

        /// <summary>
        /// Keeps every non-Athos item. For each MSI product code it keeps the newest build, and if
        /// that one is blocked, also the newest unblocked build. The same is done per WiX bundle
        /// code, considering only items without an MSI code. Athos items with neither code are
        /// dropped. For example, builds B1 &lt; B2 &lt; B3 where B3 is blocked keep B3 and B2. On
        /// any exception an error is shown and the unfiltered list is returned.
        /// </summary>
        private static IEnumerable<IDownloadItem> FilterUpdateItemsForUsage(IList<IDownloadItem> allUpdateItems)
        {
            try
            {
                Logger.Debug("Enter: FilterUpdateItemsForUsage");

                List<IDownloadItem> downloadItems = new List<IDownloadItem>();
                downloadItems.AddRange(allUpdateItems.Where(item => !item.IsAthosUpdate)); // All non-ISC-items are added, because they will be handled differently

                IEnumerable<Guid> distinctSetupCodes = allUpdateItems.Where(item => item.MSIProductCode != Guid.Empty).Select(item => item.MSIProductCode);
                IEnumerable<Guid> distinctWixBundleCodes = allUpdateItems.Where(item => item.MSIProductCode == Guid.Empty && item.WixBundleCode != Guid.Empty).Select(item => item.WixBundleCode);

                // Without `Distinct`, each shared code would be processed once per item and its
                // chosen items added more than once.
                distinctSetupCodes = distinctSetupCodes.Distinct();
                distinctWixBundleCodes = distinctWixBundleCodes.Distinct();

                foreach (Guid msiProductCode in distinctSetupCodes)
                {
                    IList<IDownloadItem> items = allUpdateItems.Where(item => item.MSIProductCode == msiProductCode).ToList();

                    if (items.Count > 0)
                    {
                        DateTime lastBuildDate = items.Max(item => item.BuildDate);
                        // On equal build dates, `First` picks the earliest of the tied items in
                        // list order.
                        IDownloadItem downloadItem = items.First(item => item.BuildDate == lastBuildDate);

                        if (downloadItem != null)
                        {
                            downloadItems.Add(downloadItem);
                            Logger.Info("Select download item for display: MSIProductCode = {0}, Url = {1}", downloadItem.MSIProductCode, downloadItem.Url);

                            // Add also an available and unblocked update (if blocked), for display if an installation error happens subsequently
                            if (downloadItem.BlockedUpdate)
                            {
                                IDownloadItem availableItem = items
                                    .Where(item => !item.BlockedUpdate)
                                    .OrderByDescending(item => item.BuildDate)
                                    .FirstOrDefault();

                                if (availableItem != null)
                                {
                                    downloadItems.Add(availableItem);
                                    Logger.Info("Select download item for display: MSIProductCode = {0}, Url = {1}", availableItem.MSIProductCode, availableItem.Url);
                                }
                            }
                        }
                    }
                }
                foreach (Guid wixBundleCode in distinctWixBundleCodes)
                {
                    // Requiring an empty MSI code keeps items already handled by the MSI loop out
                    // of the bundle grouping.
                    IList<IDownloadItem> items = allUpdateItems.Where(item => (item.MSIProductCode == Guid.Empty) && (item.WixBundleCode == wixBundleCode)).ToList();

                    if (items.Count > 0)
                    {
                        DateTime lastBuildDate = items.Max(item => item.BuildDate);
                        IDownloadItem downloadItem = items.First(item => item.BuildDate == lastBuildDate);

                        if (downloadItem != null)
                        {
                            downloadItems.Add(downloadItem);
                            Logger.Info("Select download item for display: WixBundleCode = {0}, Url = {1}", downloadItem.WixBundleCode, downloadItem.Url);

                            // Add also an available and unblocked update (if blocked), for display if an installation error happens subsequently
                            if (downloadItem.BlockedUpdate)
                            {
                                IDownloadItem availableItem = items
                                    .Where(item => !item.BlockedUpdate)
                                    .OrderByDescending(item => item.BuildDate)
                                    .FirstOrDefault();

                                if (availableItem != null && !downloadItems.Contains(availableItem))
                                {
                                    downloadItems.Add(availableItem);
                                    Logger.Info("Select download item for display: WixBundleCode = {0}, Url = {1}", availableItem.WixBundleCode, availableItem.Url);
                                }
                            }
                        }
                    }
                }

                Logger.Debug(string.Format("FilterUpdateItemsForUsage -> Return: {0} ", Util.PrintAllR(downloadItems)));

                return downloadItems;
            }
            catch (Exception ex)
            {
                Logger.Error(CultureInfo.InvariantCulture, "Fehler beim Ermittlen der Aktualitätsgarantie.{0}", ex.Message);
                Error.ShowErrorMessage(ErrorCode.FilteringDownloads, "Fehler beim Ermittlen der Aktualitätsgarantie.", ex.Message);
                return allUpdateItems;
            }
        }

        /// <summary>
        /// Parses the update XML and builds one item per Update node. An item is marked downloaded
        /// when its file or unzip folder already exists. It is kept only if `CheckItemVersion`
        /// accepts it, and is marked blocked when `CalculateBlockedState` says so. A blocked item
        /// is registered with the service as a potential update. A node that fails is reported
        /// through `Error.ShowErrorMessage` and skipped.
        /// </summary>
        private IEnumerable<IDownloadItem> GetAllDownloadItems(LDCDownloadItem item, string strXmlUpdates)
        {
            Logger.Debug(string.Format("Enter: {0} PARAM: {1} PARAM: {2}", "GetAllDownloadItems ", Util.PrintR(item), strXmlUpdates));

            XmlDocumentFragment xUpdates = new XmlDocument().CreateDocumentFragment();
            // Setting `InnerXml` parses the string. Malformed XML throws `XmlException` out of
            // this method to the per-LDC catch in `LoadUpdateItemList`.
            xUpdates.InnerXml = strXmlUpdates;

            string strProduct = item.Name;
            string strLdcFilename = item.LDCFilename;
            string redirLocalUrl = item.LocalUrl;

            IList<IDownloadItem> availableDownloads = new List<IDownloadItem>();

            // suche alle Updates raus
            XmlNodeList listUpdates = xUpdates.SelectNodes("Updates/Update");
            if (listUpdates == null)
            {
                return availableDownloads;
            }

            Logger.Info(CultureInfo.InvariantCulture, "GetAllDownloadItems: Processing LDCFilename='{0}'", item.LDCFilename);

            foreach (XmlNode node in listUpdates)
            {
                XmlNode currNode = null;
                try
                {
                    // Attribute aus dem XML-File holen
                    currNode = node;
                    // Section, FileURL, File, Name, InfoText and Size are required. A missing
                    // element makes `InnerText` throw `NullReferenceException`, which the per-node
                    // catch handles, so that node is skipped. InfoFile is optional.
                    string section = node.SelectSingleNode("Section").InnerText;
                    string strUrl = node.SelectSingleNode("FileURL").InnerText;
                    string fileName = node.SelectSingleNode("File").InnerText;
                    string name = node.SelectSingleNode("Name").InnerText;
                    string infoText = node.SelectSingleNode("InfoText").InnerText;
                    int iSize = int.Parse(node.SelectSingleNode("Size").InnerText);
                    string infoFile = "";

                    XmlNode nodeInfoFile = node.SelectSingleNode("InfoFile");
                    if (nodeInfoFile != null)
                    {
                        infoFile = nodeInfoFile.InnerText;
                    }

                    // Lock exklusiv
                    ReadWriteListLock.AcquireWriterLock(Int32.MaxValue);
                    try
                    {
                        DOWNLOAD_ITEM_STATE state = DOWNLOAD_ITEM_STATE.STATE_AVAILABLE;

                        IDownloadItem newItem = CreateDownloadItem(section, strUrl, fileName, strLdcFilename, name, strProduct, infoText /* strDescription*/, state, iSize, redirLocalUrl, infoFile, item);
                        Logger.Info(CultureInfo.InvariantCulture, "GetAllDownloadItems: Processing DownloadItem Section={0}", newItem.Section);

                        // A zip counts as downloaded when its unzip folder exists; any other item
                        // when its target file exists.
                        if (newItem.IsZip
                            ? Directory.Exists(newItem.UnzipFolder)
                            : File.Exists(newItem.FullName))
                        {
                            this.SetState(newItem, DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED);
                            // Diese Datei war schon mal vorhanden
                        }

                        // DateVer ermitteln und abspeichern
                        try
                        {
                            // A missing DateVer is caught just below. A non-numeric value throws
                            // `FormatException`, which passes that catch and the `finally`, so the
                            // whole node is skipped by the outer catch.
                            int dateVer = int.Parse(node.SelectSingleNode("DateVer").InnerText);
                            newItem.DateVer = dateVer;
                        }
                        catch (NullReferenceException ex)
                        {
                            // Keine DateVer angegeben
                            Logger.Warn("GetAllDownloadItemsForLdc - exception " + ex.Message + " was thrown !");
                        }

                        // Nun noch prüfen, ob akt. Installierte Version < Update Version
                        // Wenn nicht, nimm Update raus
                        try
                        {
                            Logger.Info(CultureInfo.InvariantCulture, "Before CheckItemVersion");
                            bool includeItem = CheckItemVersion(newItem);

                            Logger.Info(CultureInfo.InvariantCulture, "After CheckItemVersion, GetAllDownloadItems: includeItem={0}", includeItem);

                            if (includeItem)
                            {

                                if (CalculateBlockedState(newItem))
                                {
                                    this.SetState(newItem, DOWNLOAD_ITEM_STATE.STATE_BLOCKED);
                                }

                                availableDownloads.Add(newItem);

                                // Blocked items are still offered, and the service is told about
                                // them as potential updates under their bundle or MSI code.
                                if (newItem.BlockedUpdate)
                                {
                                    CheckInstallationService();
                                    Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: setupCode:{1} wixBundleCode:{3} updateName:{2}", "InstallationService.AddPotentialUpdate", newItem.MSIProductCode, newItem.Name, newItem.WixBundleCode));
                                    InstallationService.AddPotentialUpdate(newItem.WixBundleOrMSIProductCode, newItem.Name);
                                }
                            }
                        }
                        catch (InstallServiceClientException isce)
                        {
                            // On a service error the item is still listed, but as blocked with an
                            // explanation. The connection event and a feedback report follow.
                            Logger.Error("Error \"" + isce.ErrorMessage + "\" occurred during start-up handling of item " + newItem.FullName + ", so this was marked with appropriate error-state.");
                            newItem.SetState(DOWNLOAD_ITEM_STATE.STATE_BLOCKED);

                            string updateHandlingBlocked = "Der 'Tallatix Update Service' meldete einen Fehler: " + Environment.NewLine + "Das Update wird geblockt. " + Environment.NewLine + isce.Message;
                            newItem.ErrorText = updateHandlingBlocked;
                            availableDownloads.Add(newItem);
                            NotifyConnectionEvent(true, isce.ErrorMessage);
                            //Feedback sending
                            TrySendFeedBack(isce, "GetAllDownloadItems(CheckItemVersion/CalculateBlockedState)");
                        }
                        catch (Exception ex)
                        {
                            // Any other error while checking drops the item: it is logged and
                            // never added to the result.
                            Logger.Error("Unexpected error - " + ex.Message + " during LDC-load operation for item " + newItem.Name);
                        }
                    }
                    finally
                    {
                        ReadWriteListLock.ReleaseWriterLock();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Ein unvorhergesehener Fehler beim Laden der Updatedaten");

                    String strTrace = "";
                    Exception ex2 = ex;
                    // Walks the whole inner-exception chain, logging each level and collecting
                    // every stack trace for the error dialog.
                    do
                    {
                        Logger.Warn(ex2.Message);
                        Logger.Warn(ex2.StackTrace);
                        strTrace = strTrace + ex2.StackTrace + "\r\n";
                        ex2 = ex2.InnerException;
                    } while (ex2 != null);
                    Logger.Warn(currNode.InnerXml);
                    Logger.Warn(item.LDCFilename);
                    string strUpdateMessage = "Die Updates für das Produkt " + item.Name + " konnten nicht ermittelt werden: " + ex.Message;
                    Error.ShowErrorMessage(ErrorCode.CoundNotFindUpdates, strUpdateMessage, strTrace);
                }
            }

            Logger.Debug(string.Format("GetAllDownloadItems -> Return: {0} ", Util.PrintAllR(availableDownloads)));
            return availableDownloads;
        }

        /// <summary>
        /// Used only by <see cref="GetAllDownloadItems"/>.
        /// Send a Feedback to Telemetry if the user has the necessary permission.
        /// </summary>
        /// <param name="ex">Exception we are trying to get the message only to write it in the feedback file/to send it to telemetry</param>
        /// <param name="method">method calling for log</param>
        internal void TrySendFeedBack(Exception ex, string method)
        {
            // Sends a feedback report only when `IsFeedBackAllowedToSend` is true. When the base
            // exception differs from `ex`, its message is appended; for example, a wrapper "A"
            // around a base "B" gives the description "A; B". Every exception is caught and
            // logged, so callers are never interrupted.
            try
            {
                string addException = string.Empty;
                Exception baseException = ex.GetBaseException();
                if (baseException != ex)
                {
                    addException = "; " + baseException.Message;
                }

                FeedbackManager feedbackManager = new FeedbackManager();

                if (feedbackManager.IsFeedBackAllowedToSend)
                {
                    LisaFeedback feedback = new LisaFeedback
                                                {
                                                    Result = Feedback.ActionResult.Failed,
                                                    Operation = Operation.ClientServerConnection,
                                                    Method = method,
                                                    ErrorType = ex.GetType().Name,
                                                    ErrorDescription = ex.Message + addException
                                                };
                    feedbackManager.CreateFeedback(feedback);
                    feedbackManager.SendFeedback();
                }
            }
            catch (Exception exce)
            {
                Logger.Error("Exception in SendFeedback: {0}, {1}{2}{3}", exce.Message, exce.GetType(), Environment.NewLine, exce.StackTrace);
            }
        }

        /// <summary>
        /// An item is blocked only when its code is non-empty, the product uses the
        /// update-guarantee model, the item is not an emergency update, and the guarantee end is
        /// known and earlier than the item's build date. A null end date leaves it unblocked, and
        /// an empty code returns false without calling the service.
        /// </summary>
        private bool CalculateBlockedState(IDownloadItem downloadItem)
        {
            bool blockedUpdate = false;

            if (downloadItem.WixBundleOrMSIProductCode != Guid.Empty)
            {
                // Ist das Produkt mit dem Update legitmiert ?

                CheckInstallationService();
                Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: setupCode:{1}", "InstallationService.UpdateGuaranteeModel", downloadItem.WixBundleOrMSIProductCode));
                // Reads the `_installationService` field directly rather than the lazy property,
                // so the client must already exist.
                bool currentUpdateGuaranteeModel = _installationService.UpdateGuaranteeModel(downloadItem.WixBundleOrMSIProductCode);
                Logger.Info(string.Format("I.S.RESPONSE: {0}", currentUpdateGuaranteeModel));

                Logger.Info("UpdateGuaranteeModel = {0}", currentUpdateGuaranteeModel.ToString(CultureInfo.InvariantCulture));
                if (currentUpdateGuaranteeModel && !downloadItem.EmergencyUpdate)
                {

                    CheckInstallationService();
                    Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: setupCode:{1}", "InstallationService.GetEndOfUpdateGuarantee", downloadItem.WixBundleOrMSIProductCode));
                    DateTime? endOfUpdateGuarantee = _installationService.GetEndOfUpdateGuarantee(downloadItem.WixBundleOrMSIProductCode);
                    Logger.Info(string.Format("I.S.RESPONSE: {0}", endOfUpdateGuarantee));
                    if (endOfUpdateGuarantee != null)
                    {
                        // Comparing a null `DateTime?` gives false, but the null case is already
                        // excluded above. For example, a guarantee ending before the build date
                        // blocks the item.
                        blockedUpdate = endOfUpdateGuarantee < downloadItem.BuildDate;
                        Logger.Info("EndOfGuaranteeDate = {0}", endOfUpdateGuarantee.Value.ToString(CultureInfo.InvariantCulture));
                    }
                    Logger.Info("BlockedUpdate = {0}", blockedUpdate);
                }
            }
            return blockedUpdate;
        }

        /// <summary>
        /// Non-Athos items are always accepted. For Athos items the installed version comes from
        /// the WiX bundle code when it is set, otherwise from the MSI code. An installed version
        /// equal to `new Version()` (0.0) counts as not installed. Such an item is accepted only
        /// when `RunWhenNotInstalled` is set. Otherwise an item is accepted only if its version is
        /// higher than the installed one and its target group fits the product's guarantee model.
        /// </summary>
        public bool CheckItemVersion(IDownloadItem downloadItem)
        {
            if (!downloadItem.IsAthosUpdate) return true;

            CheckInstallationService();
            Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: wixBundleCode:{2} setupCode:{1}", "InstallationService.GetInstalledVersion", downloadItem.MSIProductCode, downloadItem.WixBundleCode));
            // Installierte Version holen
            var installedVersion = downloadItem.WixBundleCode != Guid.Empty ? _installationService.GetInstalledVersionWixBundle(downloadItem.WixBundleCode) : _installationService.GetInstalledVersion(downloadItem.MSIProductCode);
            Logger.Info(string.Format("I.S.RESPONSE: {0}", Util.Print(installedVersion)));

            // Updateversion vergleichen
            Version updateVersion = new Version(downloadItem.Version);

            // Wenn die ComponentKey gefunden wird, die Version, die installiert worden waere, ist.'0.0.0.0'
            if (installedVersion == new Version() && downloadItem.RunWhenNotInstalled)
            {
                // Update anzeigen..
                return true;
            }

            // Update is within our local installation
            // Is our installation of the product updatable ?
            if (installedVersion >= updateVersion || installedVersion == new Version())
            {
                // Keine Installation mehr vorhanden, nächsten!
                return false;
            }

            // Prüfen, ob das Update gestartet werden darf
            // Test, ob Lizenz vorhanden ist, bei Lizenzupdates
            TargetGroupEnum updateTargetGroup = downloadItem.TargetGroup;
            Logger.Info(CultureInfo.InvariantCulture, "CheckItemVersion: TargetGroupd = {0}", updateTargetGroup);
            // UpdateGuaranteeModel gibt es bei Quadro.Components z.B. nicht. Da ist "None" gesetzt.
            if (updateTargetGroup != TargetGroupEnum.None)
            {
                CheckInstallationService();
                Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: wixBundleCode:{2} setupCode:{1}", "InstallationService.UpdateGuaranteeModel", downloadItem.MSIProductCode, downloadItem.WixBundleCode));
                bool currentUpdateGuaranteeModel = _installationService.UpdateGuaranteeModel(downloadItem.WixBundleOrMSIProductCode);
                Logger.Info(string.Format("I.S.RESPONSE: {0}", currentUpdateGuaranteeModel));
                // Accepts the item when the product's current model equals the model the target
                // group requires. For example, a group requiring the guarantee model on a product
                // without it is rejected.
                bool requiredUpdateGuaranteeModel = updateTargetGroup == TargetGroupEnum.UpdateGuaranteeModel;
                var isExcludeForPtc = currentUpdateGuaranteeModel == requiredUpdateGuaranteeModel;
                Logger.Info(CultureInfo.InvariantCulture, "CurrentUpdateGuaranteeModel={0}, requiredUpdateGuaranteeModel={1}, include = {2}", currentUpdateGuaranteeModel, requiredUpdateGuaranteeModel, isExcludeForPtc);
                return isExcludeForPtc;
            }

            return true;
        }

        /// <summary>
        /// Clears `_ldcItems` under the write lock, then appends the LDCs of every root key listed
        /// in `ResourcesEx.RegBaseEx`. An XML or other exception shows an error and returns false,
        /// and may leave a partly filled list. An empty `RegBaseEx` is treated as an error in the
        /// same way.
        /// </summary>
        private bool LoadLdcList(string strProduct)
        {
            Logger.Debug("P:strProduct:{0}", strProduct);
            bool retVal = false;
            try
            {
                // `onlyPush` is true whenever product update mode is off, and is passed through to
                // `GetLdcToDownload3`.
                var onlyPush = (!ConfigManager.Instance.ProductUpdateMode);

                // neue ldc Liste anlegen
                try
                {
                    this.LdcItemsLock.AcquireWriterLock(Int32.MaxValue);
                    _ldcItems.Clear();
                }
                catch (ApplicationException ex)
                {
                    Logger.Warn("LoadLdcList - exception " + ex.Message + " was thrown !");
                    return false;
                }
                finally
                {
                    this.LdcItemsLock.ReleaseWriterLock();
                }

                string regBaseEx = ResourcesEx.RegBaseEx;
                if (string.IsNullOrEmpty(regBaseEx))
                {
                    throw new InvalidOperationException("regBaseEx cannot be empty.");
                }

                // Root keys are separated by ';'. For example, "A;B" processes A and then B, and
                // both append to the same list.
                var rootKeys = regBaseEx.Split(';');
                foreach (string regBase in rootKeys)
                {
                    Logger.Info("Read registry key {0} for {1}", regBase, string.IsNullOrEmpty(strProduct) ? "\"\"" : strProduct);
                    var keyFound = AppendLdcItemsFromRegistrySubKey(strProduct, onlyPush, regBase);
                    retVal |= keyFound;
                }

                retVal = true;
            }
            catch (XmlException ex)
            {
                Logger.Warn("zu ladende ldc-Liste ist kein gültiges xml-Dokument");
                Logger.Warn(ex.Message);
                Logger.Warn(ex.StackTrace);
                Error.ShowErrorMessage(ErrorCode.CoundNotLoadLDCList, "Fehler beim Laden der ldc Liste, XML Fehler", ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Warn("unbekannter Fehler beim Laden der LDC-Dateien");
                Logger.Warn(ex.Message);
                Logger.Warn(ex.StackTrace);
                Error.ShowErrorMessage(ErrorCode.GeneralCoundNotLoadLDCList, "Fehler beim Laden der ldc Liste", ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Reads the LDC list XML for one root key and appends one `LDCDownloadItem` per ldc node.
        /// A missing required element throws `NullReferenceException` up to `LoadLdcList`. A lock
        /// timeout returns false and stops at that node, keeping the items already added.
        /// </summary>
        private bool AppendLdcItemsFromRegistrySubKey(string strProduct, bool pushOnly, string regBase)
        {
            Logger.Debug("P:strProduct:{0} ; P:pushOnly:{1} ; P:regBase:{2}", strProduct, pushOnly, regBase);
            var strXmlLdcs = InternetUpdateAssistent.GetLdcToDownload3(strProduct, pushOnly, regBase);
            Logger.Debug("InternetUpdateAssistent.GetLdcToDownload3->Return {0}", strXmlLdcs);

            XmlDocument xLdcs = new XmlDocument();
            xLdcs.LoadXml(strXmlLdcs);

            XmlNodeList listLdcs = xLdcs.SelectNodes("ldcs/ldc");
            foreach (XmlNode node in listLdcs)
            {
                string ldcFilename = node.SelectSingleNode("LDCFilename").InnerText;
                Logger.Info("LoadLdcList-LDCFilename: {0}", ldcFilename);
                Logger.Info("Ldc-Item {0}\r\n\r\n", node.InnerXml);

                FileInfo fInfo = new FileInfo(ldcFilename);

                // Dateiname holen
                string fName = fInfo.Name;
                // The backup lives in a "save" folder beside the LDC. For example,
                // `C:\ldc\prod.ldc` is backed up as `C:\ldc\save\prod.ldc`.
                string backupLdcFilename = Path.Combine(new DirectoryInfo(Path.Combine(fInfo.DirectoryName, "save")).FullName, fName);

                string name = node.SelectSingleNode("Name").InnerText;

                if (string.IsNullOrWhiteSpace(name))
                {
                    // When the node has no name, the AppTitle from the LDC's Konfiguration section
                    // is used.
                    name = PelraVio.General.IniFile.GetValue(ldcFilename, "Konfiguration", "AppTitle");
                }

                string strRedirUrl = node.SelectSingleNode("RedirURL").InnerText;

                XmlNode nodeOnlineRegFile = node.SelectSingleNode("regSubPath");
                string onlineRegFile = string.Empty;
                if (nodeOnlineRegFile != null)
                {
                    // regSubPath verwenden
                    string strRegSubPath = nodeOnlineRegFile.InnerText;
                    // Registry auslesen, online RegFile holen
                    onlineRegFile = RegUtil.GetRegString(Path.Combine(Path.Combine(regBase, strRegSubPath), "reg"));
                }

                if (!strRedirUrl.EndsWith("/"))
                {
                    // A trailing '/' is ensured so the file name can be appended. For example,
                    // ".../upd" plus "prod.ldc" becomes ".../upd/prod.ldc".
                    strRedirUrl += "/";
                }

                string strUrl = strRedirUrl + fName;
                string strLocalUrl = node.SelectSingleNode("LocalUrl").InnerText;
                if (!string.IsNullOrEmpty(strLocalUrl))
                {
                    // `LocalUrl` holds a key that is resolved to a folder through the registry;
                    // the LDC file name is then appended.
                    strLocalUrl = Path.Combine(GetLocalUrlPath(strLocalUrl), fName);
                }

                // _ldcItems exklusiv locken
                try
                {
                    // The write lock is taken per node with the configured timeout. A timeout
                    // throws `ApplicationException`, which is caught below.
                    this.LdcItemsLock.AcquireWriterLock(ConfigManager.Instance.MutexTimeout);
                    try
                    {
                        _ldcItems.Add(new LDCDownloadItem(strUrl, ldcFilename, backupLdcFilename, name, strLocalUrl, onlineRegFile));
                    }
                    finally
                    {
                        this.LdcItemsLock.ReleaseWriterLock();
                    }
                }
                catch (ApplicationException ex)
                {
                    Logger.Warn("AppendLdcItemsFromRegistrySubKey - exception " + ex.Message + " was thrown !");
                    return false;
                }
            }

            return true;
        }

        #region StateMachines

        /// <summary>
        /// Calls `item.SetState` only when the state actually changes, so repeated calls with the
        /// same state do nothing and log nothing.
        /// </summary>
        public void SetState(IDownloadItem item, DOWNLOAD_ITEM_STATE state)
        {
            this.ReadWriteListLock.AcquireReaderLock(Int32.MaxValue);
            try
            {
                if (item.State != state)
                {
                    Logger.Debug(string.Format("SetState: {0} for item: {1}", state, item));
                    item.SetState(state);
                }
            }
            finally
            {
                this.ReadWriteListLock.ReleaseReaderLock();
            }
        }

        public IDownloadItem FindDownloadItemBySectionName(string sectionName)
        {
            // Returns the first item with a matching section, or null. `_updateItems` is read
            // without the lock.
            foreach (IDownloadItem item in _updateItems)
            {
                if (item.Section == sectionName)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks the service for its available updates, through the lazy property, and returns the
        /// last one whose LDC section name matches the item's section, or null.
        /// </summary>
        public IUpdate FindUpdateForDownloadItem(IDownloadItem item)
        {
            Logger.Debug(string.Format("Enter: {0} PARAM: {1}", "FindUpdateForDownloadItem ", Util.PrintR(item)));

            CheckInstallationService();
            Logger.Debug(string.Format("I.S.REQUEST: {0} ", "InstallationService.GetAvailableUpdates"));
            IList<IUpdate> availableUpdates = InstallationService.GetAvailableUpdates();
            Logger.Debug(string.Format("I.S.RESPONSE: {0} ", Util.PrintAllR(availableUpdates)));
            return availableUpdates.LastOrDefault(x => x.LdcSectionName == item.Section);
        }

        #endregion StateMachines
        #endregion InternalMethods

        /// <summary>
        /// Sets the cancel flag on any `DownloadItem`. For service downloads of Athos items, it
        /// also finds the running download by `UniqID` in the Guid map and asks the service to
        /// cancel it, keyed by the item's `WixBundleOrMSIProductCode`. Enumerating the concurrent
        /// dictionary does not throw if service events change it meanwhile. Returns false on every
        /// path.
        /// </summary>
        public virtual bool CancelDownload(IDownloadItem item)
        {
            DownloadItem diitem = item as DownloadItem;

            if (diitem != null)
            {
                diitem.Cancel = CancelMode.Cancel;

                if (diitem.DownloadMethod == DownloadItemMethod.MethodInstallationService && diitem.IsAthosUpdate)
                {

                    foreach (KeyValuePair<Guid, IDownloadItem> pair in _itemsInDownloadByIsc)
                    {
                        if (pair.Value.UniqID == item.UniqID)
                        {
                            try
                            {
                                CheckInstallationService();
                                Logger.Info(string.Format("I.S.REQUEST: {0} PARAMS: downloadID:{1}", "InstallationService.CancelDownload", pair.Key));
                                InstallationService.CancelDownload(pair.Value.WixBundleOrMSIProductCode);
                                break;
                            }
                            catch (InstallServiceClientException isce)
                            {
                                Logger.Warn("CancelDownload-request for item " + item.Name + " failed due to a " + isce.ErrorMessage);
                                // The loop stops after the first matching entry, whether or not
                                // the cancel request succeeded.
                                break;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// `File.Delete` does not throw when the file is already gone. For zip items, the top-level
        /// files of the unzip folder are deleted and then the folder, non-recursively. A subfolder,
        /// or a missing unzip folder, therefore makes this return false.
        /// </summary>
        public virtual bool DeleteDownloadedFiles(IDownloadItem item)
        {
            try
            {
                Logger.Debug(string.Format("Enter: {0} PARAM: {1}", "DeleteDownloadedFiles ", Util.PrintR(item)));
                File.Delete(item.FullName);
                if (item.IsZip)
                {
                    var files = Directory.EnumerateFiles(item.UnzipFolder);
                    foreach (var file in files)
                    {
                        File.Delete(file);
                    }
                    Directory.Delete(item.UnzipFolder);
                }
            }
            catch (Exception)
            {
                Logger.Warn("Error during removal of unzipped file from downloaded archive !");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Liest die list der Dowlaodfähigen Updates auf.
        /// </summary>
        /// <param name="strProduct">Produkt, von dem nach Updates gesucht wird.</param>
        /// <param name="bCheckAssi">true, wenn der Update- Assistent geprüft werden soll.</param>
        public bool LoadUpdateItemList(string strProduct, bool bCheckAssi, IContextMode manualMode)
        {
            bool retVal = LoadLdcList(strProduct);
            if (!retVal || _ldcItems.Count <= 0)
            {
                // Fehler beim Laden der ldc-Dateien bzw. keine ldc vorhanden
                return retVal;
            }

            int updateCount;
            try
            {
                // Unsere Liste mit Updates leeren
                ReadWriteListLock.AcquireWriterLock(ConfigManager.Instance.MutexTimeout);
                try
                {
                    _updateItems.Clear();
                }
                finally
                {
                    ReadWriteListLock.ReleaseWriterLock();
                }
            }
            catch (ApplicationException ex)
            {
                Logger.Warn("LoadUpdateStates - exception " + ex.Message + " was thrown !");
                return false;
            }

            try
            {
                // Das Array mit den ldc-Daten durchgehen; und das Produkt mit den Update-Daten dazuholen..
                this.LdcItemsLock.AcquireReaderLock(ConfigManager.Instance.MutexTimeout);
                foreach (LDCDownloadItem item in _ldcItems)
                {
                    try
                    {
                        // Es gibt auch einen Save-Ordner
                        FileInfo infoSaveFile = new FileInfo(item.LDCBackupPath);

                        // Wenn myLDC.SaveSubPath noch nicht existiert, anlegen
                        if (!infoSaveFile.Exists)
                        {
                            if (!Directory.Exists(infoSaveFile.DirectoryName))
                            {
                                Directory.CreateDirectory(infoSaveFile.DirectoryName);
                            }

                            // Eigentliche LDC in den Save-Ordner kopieren
                            if (File.Exists(item.LDCFilename))
                            {
                                File.Copy(item.LDCFilename, item.LDCBackupPath, true);
                            }
                            else
                            {
                                Logger.Warn("Die LDC-Datei " + item.LDCFilename + " existiert nicht.");
                                continue;
                            }
                        }
                        // Any exception for this LDC, including malformed update XML, is logged
                        // below and only this LDC's updates are lost.
                        var downloadItems = GetFilteredDownloadItems(item, bCheckAssi);

                        _updateItems.AddRange(downloadItems);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Die Updates von " + item.Name + " können nicht ermittelt werden.");
                        Logger.Warn(ex.Message);
                        Logger.Warn(ex.StackTrace);
                    }
                }

                // Duplicates are removed only after every LDC has contributed, so the same URL
                // coming from two LDCs collapses into one item.
                FilterDuplicates(_updateItems);
            }
            finally
            {
                if (this.LdcItemsLock.IsReaderLockHeld)
                {
                    this.LdcItemsLock.ReleaseReaderLock();
                }
            }

            // Only available and already downloaded items count toward the number reported.
            updateCount = GetDownloadItemCount(DOWNLOAD_ITEM_STATE.STATE_AVAILABLE |
                                                DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED);
            // A components search with no results raises no event, which leaves the report to the
            // product search that `LoadUpdateListLisaFirst` runs next. Any other search always
            // raises the event, even with a count of 0.
            if (strProduct != ConfigManager.Instance.GetUpdateComponents() ||
                updateCount > 0)
            {
                // ueber Updates informieren wenn nicht nach PrintCenter-Updates oder wenn Updates da sind
                Logger.Info("Raise event UpdatesAvailable(UpdatesCount={0}, manualMode={1})", updateCount, manualMode);
                OnUpdatesAvailable(new UpdatesAvailableEventArgs(updateCount, manualMode));
            }

            return true;
        }

        /// <summary>
        /// For each URL, the first item in list order is kept. Each duplicate's `WaitForExit` is
        /// merged into it, and the duplicate is removed. `GroupBy` buffers the whole list when
        /// enumeration starts, so removing items inside the loop does not disturb it. For example,
        /// three items with "a;b", "b;c" and "" leave one item with "a;b;c".
        /// </summary>
        private static void FilterDuplicates(List<IDownloadItem> updateItems)
        {
            // Entfernung der Duplikate anhand der Download-URLs
            foreach (var deletionItem in updateItems
                .GroupBy(item => item.Url)
                .Select(group => new { Group = group, Duplicates = group.Skip(1) })) // 1. Element wird behalten
            {
                IDownloadItem item = deletionItem.Group.First();
                foreach (IDownloadItem duplicateItem in deletionItem.Duplicates)
                {
                    item.WaitForExit = MergeWaitForExit(item.WaitForExit, duplicateItem.WaitForExit);
                    updateItems.Remove(duplicateItem);
                }
            }
        }

        private static string MergeWaitForExit(string waitForExit, string additionalWaitForExit)
        {
            // If waitForExit is empty or otherwise separated by something else than ';', the merge
            // will still produce the expected result.
            string[] items1 = waitForExit.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            string[] items2 = additionalWaitForExit.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // `Union` keeps the first list's order, appends only new entries from the second, and
            // compares case-sensitively. For example, "a;b" merged with "b;c" gives "a;b;c".
            IEnumerable<string> mergedItems = items1.Union(items2);
            return string.Join(";", mergedItems);
        }

        /// <param name="localurlkey">Wert der LocalURL im XML</param>
        private static string GetLocalUrlPath(string localurlkey)
        {
            // Resolves the `LocalUrl` key from the LDC list to a folder path through the registry.
            return LxRegistry.GetLxPathFromRegistry(localurlkey);
        }

        protected DownloadItem CreateDownloadItem(
    string section,
    string url,
    string fileName,
    string ldcFilename,
    string name,
    string product,
    string description,
    DOWNLOAD_ITEM_STATE state,
    int size,
    string localurl,
    string infoFile,
    LDCDownloadItem ldcItem)
        {
            // Only the LDC item's `OnlineRegFile` is taken from `ldcItem`; every other value is
            // forwarded unchanged.
            return new DownloadItem(section, url, fileName, ldcFilename, name, product, description, state, size, localurl, infoFile, ldcItem.OnlineRegFile);
        }

        /// <summary>
        /// One static logger shared by every instance of this class.
        /// </summary>
        private static readonly Valvavel.Core.Diagnostics.Logging.Logger Logger = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();
    }
}
