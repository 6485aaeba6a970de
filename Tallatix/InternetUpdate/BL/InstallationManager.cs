/*
 * Installs downloaded update items in one of two ways: by starting an installer executable and
 * waiting for it, or by asking an installation service to install and then waiting for that
 * service's completion event. InstallUpdates and InstallAll sort a copy of the items by date into
 * _installationList and start a background thread that runs _InstallList over them. Each item then
 * goes through InstallSingleDownload, which may hand it to a waiter thread while configured
 * processes run, and which lets one installation run at a time through _installationCanbeStarted.
 * Progress and completion events from the service are mapped back to items by
 * GetDownloadItemWithRetry and turned into this class's Started, Progress and Finished events.
 * OnInstallationFinished sets each item's final state and removes it from the list; when the list
 * is empty it raises AfterLastInstallation and, if needed, InstallationRestartPossible.
 */
namespace Tallatix.InternetUpdate.BL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Security.Principal;
    using System.ServiceProcess;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    using Valvavel.Core.Diagnostics.Logging;
    using Valvavel.InstallationService.Client;
    using Valvavel.InstallationService.Common;

    using Tallatix.InternetUpdate.BL.Communication.InstallationService;
    using Tallatix.InternetUpdate.BL.Configuration;
    using Tallatix.InternetUpdate.BL.ErrorHandling;
    using Tallatix.InternetUpdate.BL.Feedback;
    using Tallatix.InternetUpdate.Communication;
    using Tallatix.InternetUpdate.Core;
    using ActionResult = Valvavel.InstallationService.Common.ActionResult;

    /// <summary>
    /// Instances are used at once by the installation thread, by waiter and confirmation threads,
    /// and by the service callback threads. The list, flags and handles below are therefore guarded
    /// by locks, Interlocked calls or wait handles.
    /// </summary>
    public class InstallationManager : IInstallationManager
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Captured once when the type is first used. It only formats the log line in
        /// ConfirmationRequired.
        /// </summary>
        private static readonly CultureInfo _ci = CultureInfo.CurrentCulture;

        /// <summary>
        /// With subscribeToInstallationEvents false, no service events reach this instance through
        /// the subscription. The wait in InstallSingleDownloadNewMethod then only ends on its
        /// timeout, unless SubscribeToInstallationEvents is called later or the internal handlers
        /// are called some other way.
        /// </summary>
        public InstallationManager(IDownloadManager downloadManager, bool subscribeToInstallationEvents)
        {
            this._downloadManager = downloadManager;

            // ReSharper disable once InvertIf (depending on parameter subscribeToInstallationEvents, Subscription to Valvavel.InstallationService.InstallationService events should or should not take place.)
            if (subscribeToInstallationEvents)
            {
                logger.Info("Start Subscribing to Installation Service Client");
                this.SubscribeToInstallationEvents();
                logger.Info("End Subscribing to Installation Service Client");
            }
        }

        /// <summary>
        /// Convenience constructor that always subscribes to the service events.
        /// </summary>
        public InstallationManager(IDownloadManager downloadManager)
            : this(downloadManager, true)
        {
        }

        /// <summary>
        /// Raised at the end of OnInstallationFinished, after the item's state has been updated and
        /// the item removed from _installationList.
        /// </summary>
        public event InstallationFinishedHandler InstallationFinished;

        /// <summary>
        /// Raised by OnInstallationStarted after the item has been put into STATE_INSTALLING.
        /// </summary>
        public event InstallationStartedHandler InstallationStarted;

        /// <summary>
        /// Invoked with the item, a percentage from 0 to 100 and the service's action text. On a
        /// successful completion it is invoked once more with 100 and an empty string.
        /// </summary>
        public event InstallationProgressHandler InstallationProgress;

        /// <summary>
        /// Invoked from ConfirmationRequired with the item and the service's long-running message.
        /// If nothing subscribes, the installation goes ahead without asking.
        /// </summary>
        public event InstallationConfirmationHandler InstallationConfirmation;

        /// <summary>
        /// Raised only after the last pending item finishes and at least one item has needed a
        /// restart.
        /// </summary>
        public event InstallationRebootPossibleHandler InstallationRestartPossible;

        /// <summary>
        /// Receives _openApplications, the display names of programs that kept items from being
        /// installed during the run.
        /// </summary>
        public event AfterLastInstallationHandler AfterLastInstallation;

        /// <summary>
        /// Serializes progress and completion handling. Progress takes it with TryEnter and drops
        /// events while it is held. Completion takes it with a blocking Enter, so a completion is
        /// never dropped.
        /// </summary>
        private object ProgressLock = new object();
        /// <summary>
        /// Keeps two concurrent subscription calls from interleaving their remove and add steps.
        /// </summary>
        private object SubscribeLock = new object();

        // Thread for running installation
        private Thread _InstallationThread;
        // Mehrfache Aufrufe von Start vermeiden
        private int _isInstalling;

        // L³², 3.4.3., Parallele Installation von Updates
        private readonly List<IDownloadItem> _installationList = new List<IDownloadItem>();

        /// <summary>
        /// Filled by _InstallList when an item is skipped because its CloseApp program is running.
        /// Cleared at the start of each run and after AfterLastInstallation has been raised.
        /// </summary>
        private readonly IList<string> _openApplications = new List<string>();

        /// <summary>
        ///  L³², 3.4.3., Parallele Installation von Updates
        ///  This event is used for avoiding multiple parallel installations.
        ///  </summary>
        private AutoResetEvent _installationCanbeStarted = new AutoResetEvent(true);

        /// <summary>
        /// Source of items and their states, of the installation service client, and of the
        /// ManualOrAutomatic mutex used when reloading items.
        /// </summary>
        private readonly IDownloadManager _downloadManager;

        /// <summary>
        /// Auto-reset and initially unsignaled. It is set in the finally block of
        /// IscInstallationFailedOrCompleted and waited on after InstallUpdate in
        /// InstallSingleDownloadNewMethod. This keeps the installation thread from giving up
        /// install permission until the service reports an outcome.
        /// </summary>
        private AutoResetEvent _WaitForEndOfNewInstallation = new AutoResetEvent(false);

        /// <summary>
        /// Does nothing when there is no download manager or no service client. Each handler is
        /// removed before it is added, so for ordinary delegate-backed events repeated calls leave
        /// every handler attached exactly once.
        /// </summary>
        public void SubscribeToInstallationEvents()
        {
            logger.Debug("Enter: SubscribeToInstallationEvents");
            // Registriere für Ereignisse im Zusammenhang mit der Installation
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse Redundant but safe.    
            if (this._downloadManager != null && this._downloadManager.InstallationService != null)
            {
                lock (this.SubscribeLock)
                {
                    // Unsubscribe to avoid double subscription
                    this._downloadManager.InstallationService.InstallationProgress -= this.IscInstallationProgress;
                    this._downloadManager.InstallationService.InstallationComplete -= this.IscInstallationFailedOrCompleted;
                    this._downloadManager.InstallationService.InstallationFailed -= this.IscInstallationFailedOrCompleted;

                    // Subscribe
                    this._downloadManager.InstallationService.InstallationProgress += this.IscInstallationProgress;
                    this._downloadManager.InstallationService.InstallationComplete += this.IscInstallationFailedOrCompleted;
                    this._downloadManager.InstallationService.InstallationFailed += this.IscInstallationFailedOrCompleted;
                }
            }
        }

        /// <summary>
        /// TryEnter without a timeout returns at once. It fails only when another thread holds
        /// ProgressLock for a progress or completion event, and then this event is logged and
        /// discarded. Exceptions from the internal handler are logged and swallowed, so they don't
        /// travel back into the service client that raised the event.
        /// </summary>
        internal void IscInstallationProgress(object sender, InstallationProgressEventArgs e)
        {
            if (Monitor.TryEnter(this.ProgressLock))
            {
                try
                {
                    this.IscInstallationProgressInternal(e);
                }
                catch (Exception c)
                {
                    logger.Error(CultureInfo.InvariantCulture, "IscInstallationProgress: {0}", c.Message);
                }
                finally
                {
                    Monitor.Exit(this.ProgressLock);
                }
            }
            else
            {
                logger.Error(CultureInfo.InvariantCulture, "Method IscInstallationProgress called twice before leaving with thread ManagedThreadId{0}, Progress ignored", Thread.CurrentThread.ManagedThreadId);
            }
        }


        /// <summary>
        /// Turns service ticks into a percentage and forwards it with the action text to
        /// InstallationProgress. When needed, it first raises InstallationStarted for the item that
        /// matches the service's update.
        /// </summary>
        private void IscInstallationProgressInternal(InstallationProgressEventArgs e)
        {
            // Progress
            int newProgress;
            // The TotalTicks check avoids division by zero. Multiplying by 100.0 makes the
            // arithmetic floating point, so integer division can't truncate the result to 0.
            // Example: 250 of 1000 ticks gives 25, while 1200 of 1000 gives 120, which is clamped
            // to 100.
            if (e.TotalTicks > 0)
            {
                // UI-Progress from uint64 to int 0 to 100
                newProgress = Math.Min(Math.Max((int)(100.0 * e.CurrentTicks / e.TotalTicks), 0), 100);
            }
            else
            {
                // Without a known total, progress is reported as 0%.
                newProgress = 0;
            }

            string actionString;
            actionString = e.Action;
            logger.Info(CultureInfo.InvariantCulture, "InstallationProgressInternal: Progress received : Percent={0}, CurrentTicks = {1}, TotalTicks = {2}, Action={3}", newProgress, e.CurrentTicks,  e.TotalTicks, actionString);

           
            // May reload the item list under the ManualOrAutomatic mutex when the section isn't
            // known yet, so it can block for up to MutexTimeout.
            IDownloadItem downloadItem = GetDownloadItemWithRetry(e.Update);
            if (downloadItem != null)
            {
                // The first progress event for an item that is still available, downloaded or in
                // error moves it to STATE_INSTALLING through OnInstallationStarted. Once the item
                // is installing, later events skip this, so Started is raised once per
                // installation.
                if (downloadItem.State == DOWNLOAD_ITEM_STATE.STATE_AVAILABLE || downloadItem.State == DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED || downloadItem.State == DOWNLOAD_ITEM_STATE.STATE_INSTALL_ERROR)
                {
                    var evnt = new InstallationStartedEventArgs(downloadItem);
                    this.OnInstallationStarted(evnt);
                }

                // ReSharper disable once ConditionIsAlwaysTrueOrFalse Thread
                var handledistribution = this.InstallationProgress;
                // Reading the event into a local first keeps a subscriber that unsubscribes at
                // that moment from causing a null invocation.
                if (handledistribution != null)
                {
                    // Progress
                    handledistribution(downloadItem, newProgress, actionString);
                }
            }
            else
            {
                // Progress for an unknown update is only logged; no event is raised.
                logger.Warn(CultureInfo.InvariantCulture, "No IDownloadItem found for updates Guid {0}", e.Update.UpdateId);
            }
        }

        /// <summary>
        /// First looks the item up by the update's LdcSectionName. If that fails, it takes the
        /// ManualOrAutomatic mutex, waiting up to MutexTimeout, synchronizes the LDC files, reloads
        /// the item list and looks the item up again. It returns null if the item is still missing,
        /// and callers handle that by logging.
        /// </summary>
        private IDownloadItem GetDownloadItemWithRetry(IUpdate update)
        {
            logger.Debug("Enter: " + "GetDownloadItemWithRetry " + " PARAM: " + Util.PrintR(update));

            IDownloadItem downloadItem = this._downloadManager.FindDownloadItemBySectionName(update.LdcSectionName);
            if (downloadItem == null)
            {
                logger.Warn("item not found, try to load files again.");
                bool shouldProceed = false;
                try
                {
                    // WaitOne returns false on timeout. The reload is then skipped, but the second
                    // lookup still runs.
                    shouldProceed = _downloadManager.ManualOrAutomatic.WaitOne(ConfigManager.Instance.MutexTimeout);
                }
                catch (AbandonedMutexException ex)
                {
                    // An abandoned mutex is still owned by this thread once the exception is
                    // thrown, so the reload can go ahead.
                    shouldProceed = true;
                    logger.Error(ex.ToString());
                }
                if (shouldProceed)
                {
                    try
                    {
                        // Files are synchronized before the list is loaded, so the reload sees
                        // them. The mutex is released in finally on this same thread, which is
                        // required for a Mutex.
                        _downloadManager.SynchronizeNetSetupLDCsToClient();
                        _downloadManager.LoadUpdateItemList(string.Empty, false, new ContextMode(null));
                    }
                    finally
                    {
                        _downloadManager.ManualOrAutomatic.ReleaseMutex();
                    }
                }
                // Second lookup, made whether or not the reload took place.
                downloadItem = this._downloadManager.FindDownloadItemBySectionName(update.LdcSectionName);
                var itemFound = downloadItem != null;
                logger.Info("itemFound = {0}", itemFound);
            }
            return downloadItem;
        }

        /// <summary>
        /// The blocking Enter makes a completion wait for any progress handler that is running
        /// instead of being dropped. The finally block releases the lock first and then signals
        /// _WaitForEndOfNewInstallation, even if handling throws. The exception still propagates to
        /// the caller after that.
        /// </summary>
        internal void IscInstallationFailedOrCompleted(object sender, InstallationCompleteEventArgs e)
        {
            logger.Info(CultureInfo.InvariantCulture, "Failed or Completed called: {0}", e.Update);
            Monitor.Enter(ProgressLock);
            try
            {
                this.IscInstallationFailedOrCompletedInternal(sender, e);
            }
            finally
            {
                Monitor.Exit(this.ProgressLock);
                this._WaitForEndOfNewInstallation.Set();
            }
        }


        /// <summary>
        /// Maps the service result to success or cancel flags, messages and whether to send
        /// feedback. It raises InstallationFinished through OnInstallationFinished and may then
        /// upload feedback.
        /// </summary>
        internal void IscInstallationFailedOrCompletedInternal(object sender, InstallationCompleteEventArgs e)
        {
            IDownloadItem downloadItem = null;

            logger.Info(CultureInfo.InvariantCulture, "Failed or CompletedInternal called: {0}", e.Update);
            // Without a download manager the item stays null, and the warning branch at the end
            // runs.
            if (this._downloadManager != null)
            {
                downloadItem = GetDownloadItemWithRetry(e.Update);
            }

            if (downloadItem != null)
            {
                string text = "";
                string details = "";
                bool success = false;
                bool cancelled = false;
                bool sendFeedback = true;

                var installationProgressHandler = this.InstallationProgress;
        
                switch (e.Result)
                {
                    // A required restart counts as success. OnInstallationFinished later tells it
                    // apart through RestartRequired.
                    case ActionResult.Succeeded:
                    case ActionResult.RestartRequired:
                        {
                            if (installationProgressHandler != null)
                            {
                                installationProgressHandler(downloadItem, 100, string.Empty);
                            }
                            logger.Info(
                                CultureInfo.InvariantCulture,
                                "Installation completed for " + downloadItem.Name
                                + " using mechanism provided by IInstallationServiceClient interface.");
                            success = true;
                            break;
                        }

                    // Details come from the service's error when one is supplied; otherwise they
                    // stay empty.
                    case ActionResult.Failed:
                        {
                            text = "Die Installation konnte nicht erfolgreich abgeschlossen werden.";
                            if (e.Error != null)
                            {
                                details = e.Error.Message;
                            }

                            logger.Error(
                                CultureInfo.InvariantCulture,
                                "Installation failed for " + downloadItem.Name
                                + " using mechanism provided by IInstallationServiceClient interface");
                            break;
                        }

                    // A cancel is reported with the item's WaitForExit processes that are still
                    // running, re-queried now, and with no feedback. The item later goes back to
                    // STATE_DOWNLOADED.
                    case ActionResult.Cancelled:
                        {
                            RunningProcessesResult result = GetRunningProcessesText(downloadItem);
                            text = result.RunningProcessesMessage;
                            details = result.RunningProcessesNames;
                            sendFeedback = false;
                            cancelled = true;
                            break;
                        }

                    // Counted as success, so the item is marked installed, but no feedback is
                    // sent.
                    case ActionResult.ApplicationNotFoundVersionMissmatch:
                        {
                            sendFeedback = false;
                            success = true;
                            break;
                        }

                    // These results return before OnInstallationFinished. The item keeps its state
                    // and stays in _installationList, while the outer finally still releases the
                    // installation thread's wait.
                    case ActionResult.NotYetImplemented:
                    case ActionResult.NotApplicable:
                    case ActionResult.NotExecuted:
                    default:
                        {
                            //Things can happen like updates which have to be initiated by the user. (don't send feedback then)
                            return;
                        }

                }

                // Only the RestartRequired result sets the flag. Succeeded leaves it false.
                var eventArgs = new InstallationFinishedEventArgs(success, cancelled, text, details, downloadItem)
                {
                    RestartRequired = e.Result == ActionResult.RestartRequired
                };

                // Feedback is sent only after this, so a feedback failure can't keep the item's
                // state from being updated.
                this.OnInstallationFinished(eventArgs);

                // True only for Succeeded, RestartRequired and Failed.
                if (sendFeedback)
                {
                    try
                    {
                        // Sending happens only when the feedback manager allows it. The feedback
                        // is built from the event arguments, the service's feedback file list is
                        // attached, and then it is sent. Any exception is logged as a warning and
                        // swallowed.
                        var feedbackManager = new FeedbackManager();

                        if ( feedbackManager.IsFeedBackAllowedToSend )
                        {
                            feedbackManager.CreateFeedback(e);

                            if (_downloadManager != null)
                            {
                                // Each service call in this class is preceded by
                                // CheckInstallationService.
                                _downloadManager.CheckInstallationService();

                                logger.Info(String.Format("I.S.REQUEST: {0}", "InstallationService.GetFeedbackFileList"));
                                var filelist = _downloadManager.InstallationService.GetFeedbackFileList();

                                logger.Info(String.Format("I.S.RESPONSE: {0}", Util.PrintAll(filelist)));
                                feedbackManager.AddFilesToUpload(filelist);
                            }

                            feedbackManager.SendFeedback();


                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Warn(
                            CultureInfo.InvariantCulture,
                            "Exception sending feedback in InstallationCompleted: {0}",
                            exception.Message);
                    }
                }
            }
            else
            {
                // The item couldn't be resolved even after reloading, so no finish event is
                // raised.
                logger.Warn("Installation Complete event received an unexpected/invalid Guid " + e.Update.UpdateId + "value !");
            }
        }

        #region Events

        /// <summary>
        /// Common finish path for the direct installer, the service callbacks and the process
        /// waiter threads. The item is removed from _installationList first, so the emptiness check
        /// at the end already counts it as done.
        /// </summary>
        private void OnInstallationFinished(InstallationFinishedEventArgs e)
        {
            IDownloadItem downloadItem = e.Item;
            logger.Debug("Enter: " + "OnInstallationFinished " + " PARAM: " + Util.PrintR(downloadItem));

            // Remove item from Queue
            lock (this._installationList)
            {
                // List.Remove does nothing when the item isn't in the list, for example when it
                // was started through InstallationConfirmed.
                this._installationList.Remove(downloadItem);
            }

            // Setze den State aller Downloaditemes neu
            if (this._downloadManager != null)
            {
                try
                {
                    // State mapping: success with restart gives STATE_RESTART_REQUIRED, success
                    // gives STATE_INSTALLED, a canceled failure gives STATE_DOWNLOADED, and any
                    // other failure gives STATE_INSTALL_ERROR.
                    logger.Info("Installation beendet: {0}", e.Succeeded);

                    // Install Finish
                    if (e.Succeeded)
                    {
                        // Set flag as Installed	
                        if (e.RestartRequired)
                        {
                            // No other assignment appears in this class, so once set the flag
                            // stays true for the life of the instance.
                            this.RestartRequired = true;
                            this._downloadManager.SetState(downloadItem, DOWNLOAD_ITEM_STATE.STATE_RESTART_REQUIRED);
                        }
                        else
                        {
                            this._downloadManager.SetState(downloadItem, DOWNLOAD_ITEM_STATE.STATE_INSTALLED);
                        }
                    }
                    else
                    {
                        // Set flag
                        if (!string.IsNullOrEmpty(e.ErrorMessage))
                        {
                            // An existing ErrorText is only replaced when a new message is
                            // present.
                            downloadItem.ErrorText = e.ErrorMessage;
                        }

                        if (e.Canceled)
                        {
                            //in der vorherigen Variante wurde hier STATE_AVAILABLE gesetzt, allerdings
                            // sollte ein abgebrochenes Update nicht als verfügbar gesetzt werden, da
                            // dies sonst versehentlich neu heruntergeladen werden kann/könnte.
                            this._downloadManager.SetState(downloadItem, DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED);
                        }
                        else
                        {
                            this._downloadManager.SetState(downloadItem, DOWNLOAD_ITEM_STATE.STATE_INSTALL_ERROR);
                        }
                    }
                }
                catch (Exception exception)
                {
                    logger.Error(
                        "An error " + exception.Message + " occurred " + "after completion of installation for "
                        + downloadItem.Name);

                    // Only exceptions that Error.IsCriticalException flags are rethrown. Any other
                    // failure leaves the state as it was, and the finish event is still raised.
                    if (Error.IsCriticalException(exception))
                    {
                        throw;
                    }
                }
            }

            // Runs even without a download manager, in which case the state shown is whatever it
            // was before.
            logger.Info(CultureInfo.InvariantCulture, "Installation finished received, item state = {0}", downloadItem.State);  

            // Notify client
            var handledistribution = this.InstallationFinished;
            if (handledistribution != null)
            {
                handledistribution(this, e);
            }

            // Besides returning the result, this also raises AfterLastInstallation when the list
            // is empty.
            bool noMoreInstallationsRunning = this.CheckAndInformIfNoInstallationAreRunningOrPending();
            logger.Info("OnInstallationFinished: noMoreInstallationsRunning = {0}", noMoreInstallationsRunning);
            if (noMoreInstallationsRunning)
            {
                logger.Info("OnInstallationFinished: RestartRequired = {0}", this.RestartRequired);
                // The restart offer comes only after the last pending item, so a batch isn't
                // interrupted by it.
                if (this.RestartRequired)
                {
                    var handle = this.InstallationRestartPossible;
                    if (handle != null)
                    {
                        handle(this);
                    }
                }
            }
            
        }

#endregion

        #region Installieren

        /// <summary>
        /// An empty input returns before the flag is touched. Interlocked.Exchange sets
        /// _isInstalling to 1 and returns the old value, so only a caller that saw 0 starts a run.
        /// Calls made while a run is active are ignored. The items are copied so that sorting
        /// doesn't change the caller's collection.
        /// </summary>
        public void InstallUpdates(IEnumerable<IDownloadItem> installItems, bool maunalMode)
        {
            if (!installItems.Any())
            {
                return;
            }

            logger.Debug("Enter: " + "InstallUpdates " + " PARAM: " + Util.PrintAllR( installItems));
            // Compare original value
            if (Interlocked.Exchange(ref this._isInstalling, 1) == 0)
            {
                // Start installation thread
                var sortedItems = new List<IDownloadItem>(installItems);

                this.Start(sortedItems, maunalMode);
            }
        }

        /// <summary>
        /// Installs every item in STATE_DOWNLOADED in automatic mode, so a missing administrator
        /// right is only logged and no message box is shown.
        /// </summary>
        public void InstallAll()
        {
            logger.Debug("Enter: " + "InstallAll");

            var installItems = this._downloadManager.GetDownloadItemsWithState(DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED);
            this.InstallUpdates(installItems, false);
        }

        /// <summary>
        /// True when the current Windows identity is in the built-in Administrators role.
        /// </summary>
        private static bool IsCurrentUserLocalAdministrator2()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Expects _isInstalling to be 1 already, as set by InstallUpdates. The administrator check
        /// runs only when no item has an MSI product code and the OS major version is 5 or lower.
        /// For example, Windows XP reports 5.1 and is checked, while Vista reports 6.0 and skips
        /// the check.
        /// </summary>
        private void Start(List<IDownloadItem> installItems, bool manualMode)
        {
            logger.Debug("Enter: " + "Start");

            //L³² - #23795 - Nur bei alter Installationsart und Betriebssystemen vor Vista ändert sich unter Administratorrechten
            //auf der Kommandozeile der mit GetUserName ermittelte Benutzer auf Administrator.
            //Mit der Rückmeldung -> 1331, ein für diesen Vorgang nicht unterstütztes Konto.
            //Aus diesem Grund ist zu überprüfen, ob man als Administrator angemeldet ist oder nicht.

            if (installItems.All(x => x.MSIProductCode == Guid.Empty) && Environment.OSVersion.Version.Major <= 5)
            {
                // Starts as true, so a failing role check doesn't block the installation.
                bool isLocalAdministrator = true;
                try
                {
                    isLocalAdministrator = IsCurrentUserLocalAdministrator2();
                }
                catch (Exception exception)
                {
                    logger.Error("Fehler: IsCurrentUserLocalAdministrator2 failed " + exception.Message);
                }

                if (!isLocalAdministrator)
                {
                    logger.Error("Fehler: IsCurrentUserLocalAdministrator2 liefert " + isLocalAdministrator);

                    // Only manual mode shows the message box. In automatic mode the refusal is
                    // only logged.
                    if (manualMode)
                    {
                        MessageBox.Show(
                            "Sie verfügen nicht über Administrationsrechte. Bitte Melden Sie sich als Administrator an, und führen Sie dann die Installation durch.",
                            AppConfigValues.InfoServiceName);
                    }
                    
                    // Resets _isInstalling. Without this, every later InstallUpdates call would be
                    // ignored.
                    EndOldMechanismInstallation();
                    return;
                }
                logger.Info("IsCurrentUserLocalAdministrator2 liefert " + isLocalAdministrator);

                         
            }
            // Füge die Items den bereits zur Installation übergebenen Items hinzu
            installItems.Sort(this.CompareByDate);
            // Clear then AddRange replaces any earlier list contents with this run's items, oldest
            // DateVer first.
            lock (this._installationList)
            {
                // Verwalte gesperrte Serien zwischenzeitlich sortiert.
                this._installationList.Clear();
                this._installationList.AddRange(installItems);
            }

            // Installation starten
            lock (this)
            {
                // lock(this) is shared with EndOldMechanismInstallation, IsInstallationInProgress
                // and AbortInstallation, which all read or clear _InstallationThread.
                this._InstallationThread = new Thread(this._InstallList);
            }
            this._InstallationThread.Name = "InstallationThread";
            // A background thread doesn't keep the process alive on exit.
            this._InstallationThread.IsBackground = true;
            this._InstallationThread.Start();
        }

        /// <summary>
        /// Creates a wait handle for a given process.
        ///  Used by GetWaitHandlesForProcess only.
        /// </summary>
        /// <param name="p">The process.</param>
        /// <returns>A wait handle. Do not forget to close it when you are done with the process.</returns>
        private static ManualResetEvent CreateWaitHandle(Process p)
        {
            // Reading p.Handle opens the process, and a failure to open it surfaces as the
            // Win32Exception handled in GetWaitHandlesForProcess. Passing ownsHandle false means
            // disposing the wait handle won't close the process handle. A process handle becomes
            // signaled when the process exits, so waiting on it waits for that exit.
            var safeHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle(
                p.Handle,
                false);

            var waitHandle = new ManualResetEvent(true);
            waitHandle.SafeWaitHandle = safeHandle;

            return waitHandle;
        }


        /// <summary>
        /// Stellt die Installation zurück, solange Prozesse aus WaitForExit laufen, und startet sie nach deren Beendigung.
        /// </summary>
        /// <param name="item">Das IDownloadItem für die Programme</param>
        /// <returns>True, wenn einer der Prozesse läuft. False, sonst.</returns>
        public bool QueueInstallationIfProcessIsRunnning(IDownloadItem item)
        {
            // WaitForExit holds process names separated by semicolons. With none of them running,
            // it returns false and the caller installs right away. Otherwise a background thread
            // takes the item over and true is returned. Only processes running at this moment are
            // passed to that thread.
            string waitForProcess = item.WaitForExit;

            IList<Process> processList1 = GetProcesses(waitForProcess);
            if (!processList1.Any())
            {  
                logger.Debug("QueueInstallationIfProcessIsRunnning -> Return: false ");
                return false;
            }

            // One of the Tallatix process is running
            // Start a thread that waits for the end of the Tallatix process and starts 
            Thread waitForProcessEndingThread = new Thread(
                () =>
                    {
                        this.StartInstallationAfterProcessesTerminatedThreadProc(item, processList1);
                    })
                                                    {
                                                        Name = "StartInstallationAfterProcessesTerminatedThread",
                                                        IsBackground = true
                                                    };
            waitForProcessEndingThread.Start();

            logger.Debug("QueueInstallationIfProcessIsRunnning -> Return: true ");
            return true;
        }

        /// <summary>
        /// Dieser Thread wartet auf das Beenden von 1 oder mehreren Prozessen. Falls die Prozesse in der vorgegebenen Zeit nicht beendet wurden,
        /// wird die vorliegende Installation abgebrochen.
        /// </summary>
        /// <param name="item">Die entsprechenden Downloadisitem</param>
        /// <param name="processList1">Prozessliste</param>
        private void StartInstallationAfterProcessesTerminatedThreadProc(IDownloadItem item, IList<Process> processList1)
        {
            // Waits for the processes found earlier, for at most WaitForExitSeconds. If they all
            // exit in time, the item is installed; otherwise the item is finished as canceled,
            // with the names still running.
            try
            {
                logger.Debug(string.Format(
                    "Enter: {0} PARAM1-item: {1} PARAM2-processList1: {2}",
                    "StartInstallationAfterProcessesTerminatedThreadProc ",
                    Util.PrintR(item),
                    Util.PrintAllR(processList1)));

                double maxExecutionTimeInSeconds = ConfigManager.Instance.WaitForExitSeconds;

                List<WaitHandle> waitHandlesForProcess;
                try
                {
                    // An access-denied failure on a process handle finishes the item as canceled
                    // without installing it.
                    waitHandlesForProcess = this.GetWaitHandlesForProcess(processList1);
                }
                catch (UnauthorizedAccessException uaeE)
                {
                    string str = "Beim Start der Installation ist ein Fehler während dem Warten auf laufende Prozesse aufgetreten: " + uaeE.Message;
                    var eventargs = new InstallationFinishedEventArgs(false, true, str, string.Empty, item);

                    this.OnInstallationFinished(eventargs);

                    // Enable Installation
                    return;
                }

                // Wait for all processes to close within the given max wait time
                bool waitInTime = true;

                // ReSharper disable once CoVariantArrayConversion (Conversion is safe as long as we don't write to the array. We don't.)
                // ReSharper disable once RedundantCast (Removing the cast would violate .NET3.5 but couldn't be easily detected as redundant.)
                WaitHandle[] handles = ((List<WaitHandle>)waitHandlesForProcess).ToArray();
                // WaitHandle.WaitAll rejects an empty array. With no handles, waitInTime stays
                // true and the item is installed at once.
                if (handles.Length > 0)
                {
                    waitInTime = WaitHandle.WaitAll(handles, TimeSpan.FromSeconds(maxExecutionTimeInSeconds));
                }

                if (waitInTime)
                {
                    // InstallSingleDownload checks WaitForExit again. If matching processes have
                    // started in the meantime, the item is queued to a new waiter thread.
                    this.InstallSingleDownload(item);
                }
                else
                {
                    // Max time exceeded
                    RunningProcessesResult result = GetRunningProcessesText(item);
                    // Hours are the configured seconds divided by 3600 and truncated. For example,
                    // 7200 gives 2, 5400 gives 1, and anything under 3600 gives 0.
                    string intro = string.Format(CultureInfo.CurrentUICulture, "Ihr Programm läuft seit mehr als {0} Stunden. ",  (int)(maxExecutionTimeInSeconds / 3600));

                    // Installation cancelled
                    var eventargs =
                        new InstallationFinishedEventArgs(
                            false,
                            true,
                            intro + result.RunningProcessesMessage,
                            result.RunningProcessesNames,
                            item);
                    // Failed and canceled, so OnInstallationFinished puts the item back to
                    // STATE_DOWNLOADED.
                    this.OnInstallationFinished(eventargs);
                }
            }
            catch (Exception exception)
            {
                // Installation cancelled
                string messageText = "Es ist ein Fehler beim Warten auf laufende Prozesse aufgetreten: " + exception.Message;
                string details =
                       string.Format(
                           CultureInfo.InvariantCulture,
                           "Update Name:'{0}' Prozesse: WaitForExit='{1}' ",
                            item.Name,
                            item.WaitForExit);

                // This path reports only through the error dialog. OnInstallationFinished isn't
                // raised here.
                Error.ShowErrorMessage(ErrorCode.StartInstallationAfterProcessesTerminated, messageText, details);
            }
        }

        /// <summary>
        /// Re-queries the item's WaitForExit processes and lists their display names, each followed
        /// by a newline. windowTitleFound is true only when at least one process was found and
        /// every one of them has a main window title. For example, one titled process and one
        /// untitled process give false.
        /// </summary>
        private static RunningProcessesResult GetRunningProcessesText(IDownloadItem item)
        {
            bool windowTitleFound = false;

            IEnumerable<Process> processList1 = GetProcesses(item.WaitForExit);

            string overallProcessList = "";
            if (processList1.Any())
            {
                // Looks like we found at least one process
                windowTitleFound = true;
                foreach (Process process in processList1)
                {
                    ProcessDisplayNameResult processDisplayNameResult = GetProcessDisplayName(process);
                    if (!processDisplayNameResult.WindowTitleFound)
                    {
                        windowTitleFound = false;
                    }
                    overallProcessList = overallProcessList + processDisplayNameResult.ProcessDisplayName + Environment.NewLine;
                }
            }

            logger.Debug(string.Format("GetRunningProcessesText -> Return: {0} ", overallProcessList));
            return new RunningProcessesResult(overallProcessList, windowTitleFound);
        }


        /// <summary>
        /// Returns one wait handle per process, in order. A Win32Exception with that particular
        /// HResult becomes an UnauthorizedAccessException naming the process. Critical exceptions
        /// and UnauthorizedAccessException are rethrown. Any other error is logged and the handles
        /// gathered so far are returned, so the failing process and those after it aren't waited
        /// for.
        /// </summary>
        public List<WaitHandle> GetWaitHandlesForProcess(IList<Process> processList)
        {
            var waitHandleList = new List<WaitHandle>();
            
            try
            {
                foreach (Process process in processList)
                {

                        try
                        {
                            WaitHandle waitHandle = CreateWaitHandle(process);
                            waitHandleList.Add(waitHandle);
                        }
                        catch (System.ComponentModel.Win32Exception e) when (e.HResult == -2147467259)
                        {
                            throw new UnauthorizedAccessException(String.Format("{0} (Prozess: {1})", e.Message, process.ProcessName));
                        }

                }

            }
            catch (Exception e)
            {
                if (Error.IsCriticalException(e))
                {
                    throw;
                }

                logger.Error("Fehler beim GetWaitHandlesForProcess: ");
                logger.Error(e.Message);

                if (e is UnauthorizedAccessException)
                {
                    throw;
                }
            }
            return waitHandleList;
        }

        /// <summary>
        /// Splits the list on semicolons and drops a trailing .exe, checked case-insensitively,
        /// before looking up all running instances of each name. For example, Foo.EXE;bar looks up
        /// Foo and bar. Entries aren't trimmed. A name whose lookup fails is logged and skipped.
        /// </summary>
        private static IList<Process> GetProcesses(string waitForProcess)
        {
            IList<Process> processList = new List<Process>();
            // Iterate all processes that should be closed
            foreach (string processName in waitForProcess.Split(';'))
            {
                string processNameWithoutExt = processName;
                if (processNameWithoutExt.ToLower().EndsWith(".exe"))
                {
                    processNameWithoutExt = processNameWithoutExt.Substring(
                        startIndex: 0,
                        length: processNameWithoutExt.Length - ".exe".Length);
                }
                try
                {
                    // Append all running instances
                    foreach (Process process in Process.GetProcessesByName(processNameWithoutExt))
                    {
                        processList.Add(process);
                    }
                }
                catch (Exception exception)
                {
                    logger.Error(
                        "Fehler beim Ermitteln der laufenden Prozesse für " + "Prozess {0} : {1}",
                        processName,
                        exception.Message);
                }
            }
            return processList;
        }


        /// <summary>
        /// Checks each semicolon-separated CloseApp entry in order and stops at the first hit. It
        /// fills processDisplayNameResult and returns true. Null or empty input, no hit, or a
        /// non-critical exception returns false. Critical exceptions are rethrown.
        /// </summary>
        public bool IsProgramRunning(string ldcCloseAppsString, ProcessDisplayNameResult processDisplayNameResult)
        {
            try
            {
                if (ldcCloseAppsString == null || ldcCloseAppsString == string.Empty)
                {
                    return false;
                }

                // Mehrere Prozesse sind mit Semikolon getrennt
                foreach (string processName in ldcCloseAppsString.Split(';'))
                {
                    // An entry is either /F or /f, optional digits and a title in single quotes,
                    // or a single token of word characters and dots. For example, /F30'Editor'
                    // searches window titles for editor, and app.exe looks for process app. An
                    // entry matching neither leaves both groups empty and is skipped. The digits
                    // group isn't used here.
                    Match mt = Regex.Match(processName, @"^(/(F|f)(?<sec>\d*)'(?<s>[^']+)'|(?<process>[\w.]+))$");

                    string windowTitle = mt.Groups["s"].Value;
                    string processNameWithoutExt = mt.Groups["process"].Value;

                    if (windowTitle.Length > 0)
                    {
                        windowTitle = windowTitle.ToLower();
                        var findWindow = new EnumWindows();
                        findWindow.GetWindows();

                        // Title matching is a case-insensitive substring search over the texts of
                        // the windows collected by EnumWindows. The matching window text becomes
                        // the display name.
                        foreach (EnumWindowsItem item in findWindow.Items)
                        {
                            var text = item.Text;
                            // ReSharper disable once InvertIf
                            if (text.Length > 0 && text.ToLower().IndexOf(windowTitle) != -1)
                            {
                                processDisplayNameResult.WindowTitleFound = true;
                                processDisplayNameResult.ProcessDisplayName = text;
                                return true;
                            }
                        }
                    }
                    else if (processNameWithoutExt.Length > 0)
                    {
                        if (processNameWithoutExt.ToLower().EndsWith(".exe"))
                        {
                            processNameWithoutExt = processNameWithoutExt.Substring(
                                startIndex: 0,
                                length: processNameWithoutExt.Length - ".exe".Length);
                        }

                        Process[] processes = Process.GetProcessesByName(processNameWithoutExt);

                        if (processes.Length > 0)
                        {
                            // Prozess gefunden
                            ProcessDisplayNameResult result = GetProcessDisplayName(processes[0]);
                            processDisplayNameResult.WindowTitleFound = result.WindowTitleFound;
                            processDisplayNameResult.ProcessDisplayName = result.ProcessDisplayName;
                            return true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                if (Error.IsCriticalException(exception))
                {
                    throw;
                }

                logger.Error("Fehler beim Ermitteln der geöffneten Windows-Fenster: ");
                logger.Error(exception.Message);
            }
            return false;
        }
        

        /// <summary>
        /// Uses the main window title when it is readable and not empty. Otherwise it falls back to
        /// the process name and reports WindowTitleFound as false.
        /// </summary>
        private static ProcessDisplayNameResult GetProcessDisplayName(Process process)
        {
            bool windowTitleFound = true;
            string processDisplayName;

            try
            {
                processDisplayName = process.MainWindowTitle;
            }
            catch (Exception)
            {
                processDisplayName = string.Empty;
            }

            if (processDisplayName == null || processDisplayName == string.Empty)
            {
                // Prozess gefunden
                processDisplayName = process.ProcessName;
                windowTitleFound = false;
            }
            return new ProcessDisplayNameResult(processDisplayName, windowTitleFound);
        }

        /// <summary>
        /// Sorts ascending by DateVer, so older items are installed first. For example, DateVer 20
        /// against 25 returns -5, and the first item comes first.
        /// </summary>
        private int CompareByDate(IDownloadItem item1, IDownloadItem item2)
        {
            return item1.DateVer - item2.DateVer;
        }

        /// <summary>
        /// Body of the installation thread. It installs the items in _installationList one after
        /// another and skips items blocked by a running CloseApp program. The finally block always
        /// calls EndOldMechanismInstallation, including after an abort, so a new run can start.
        /// </summary>
        private void _InstallList()
        {
            try
            {
                logger.Debug("Enter: " + "_InstallList");

                // While ConfigManager reports the setup as running, nothing is installed and the
                // list is left as it is, but the finally block still resets the flags.
                if (ConfigManager.Instance.IsTallatixSetupRunning)
                {
                    return;
                }

                this._openApplications.Clear();

                List<IDownloadItem> copyOfInstalllist;
                lock (this._installationList)
                {
                    // The loop works on a copy, because OnInstallationFinished and the waiter
                    // threads remove items from _installationList while it runs.
                    copyOfInstalllist = new List<IDownloadItem>(this._installationList);
                }

                foreach (IDownloadItem item in copyOfInstalllist)
                {
                    // Only downloaded items, or items whose installation failed before, are
                    // attempted. Any other item is just removed from the list.
                    if (item.State == DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED || item.State == DOWNLOAD_ITEM_STATE.STATE_INSTALL_ERROR)
                    {
                        var processDisplayNameResult = new ProcessDisplayNameResult();
                        // Wait for updater process to exit or for certain process to terminate
                        // After that start the download
                        bool runningProcess = false;
                        // The CloseApp check runs only for items without WaitForExit. Items with
                        // WaitForExit are handled inside InstallSingleDownload by queueing them.
                        if (string.IsNullOrEmpty(item.WaitForExit))
                        {
                            runningProcess = this.IsProgramRunning(item.CloseApp, processDisplayNameResult);
                        }

                        // Item not installable, because certain process is running
                        if (runningProcess)
                        {
                              // A blocked item is dropped from this run with its state unchanged.
                              // Its program name is kept, and if the list is now empty,
                              // AfterLastInstallation is raised with those names.
                              this._openApplications.Add(processDisplayNameResult.ProcessDisplayName);
                              lock (this._installationList)
                              {
                                  this._installationList.Remove(item);
                              }
                              this.CheckAndInformIfNoInstallationAreRunningOrPending();
                        }
                        else
                        {
                            // Download Thread wait, if closeApps is running
                            // Install Thread wait until all downloads are finished
                            this.InstallSingleDownload(item);
                        }
                    }
                    else
                    {
                        lock (this._installationList)
                        {
                            this._installationList.Remove(item);
                        }
                    }
                }
                return;
            }
            catch (ThreadAbortException)
            {
                // Lets the ThreadAbortException from AbortInstallation pass without the error
                // dialog that the general catch would show.
                throw;
            }
            catch (Exception exception)
            {
                logger.Warn("Error:");
                logger.Warn(exception.Message);
                logger.Warn(exception.StackTrace);
                // Any other failure stops the rest of the loop and is shown to the user.
                Error.ShowErrorMessage(
                    ErrorCode.InstallListError,
                    "Beim Installieren ist ein Fehler aufgetreten:" + exception.Message,
                    "Thread:" + Thread.CurrentThread.Name + "\n" + exception.StackTrace);
            }
            finally
            {
                this.EndOldMechanismInstallation();
            }
        }

        /// <summary>
        /// Raises AfterLastInstallation each time it is called while the list is empty, then clears
        /// _openApplications after the handler returns.
        /// </summary>
        private bool CheckAndInformIfNoInstallationAreRunningOrPending()
        {
            bool noMoreInstallationsRunning;
            lock (this._installationList)
            {
                noMoreInstallationsRunning = this._installationList.Count == 0;
            }
            if (noMoreInstallationsRunning)
            {
                var handler = this.AfterLastInstallation;
                if (handler != null)
                {
                    handler.Invoke(this, new AfterLastInstallationEventArgs(this._openApplications));
                }
                this._openApplications.Clear();
            }
            logger.Debug("CheckAndInformIfNoInstallationAreRunningOrPending -> Return: " + noMoreInstallationsRunning + " ");
            return noMoreInstallationsRunning;
        }

        /// <summary>
        /// Clears the thread reference and resets _isInstalling to 0 under lock(this), which lets
        /// InstallUpdates start a new run.
        /// </summary>
        private void EndOldMechanismInstallation()
        {
            lock (this)
            {
                logger.Debug("Enter: " + "EndOldMechanismInstallation");

                this._InstallationThread = null;

                // All installations finished
                Interlocked.Exchange(ref this._isInstalling, 0);
            }
        }

        /// <summary>
        /// Shows a modal message box again and again until none of the item's WaitForExit processes
        /// is running; the loop has no other exit. It then installs the item on a background
        /// thread. That path bypasses _isInstalling and _installationList and is serialized only by
        /// _installationCanbeStarted.
        /// </summary>
        public void InstallationConfirmed(IDownloadItem item)
        {
            logger.Debug("Enter: " + "InstallationConfirmed " + " PARAM: " + Util.PrintR(item));

            // Installation start by LISA (i.e. User prompt)

            while (true)
            {
                // Old wait
                RunningProcessesResult result = GetRunningProcessesText(item);
                if (string.IsNullOrEmpty(result.RunningProcessesNames))
                {
                    break;
                }
                // The caption comes from ConfigManager.Instance.LISA.
                MessageBox.Show(
                    result.RunningProcessesMessage,
                    ConfigManager.Instance.LISA,
                    MessageBoxButtons.OK);
            }

            if (item != null)
            {
                var installThread = new Thread(
                    () =>
                        {
                            try
                            {
                                this.InstallSingleDownload(item);
                            }
                            catch (Exception exception)
                            {
                              // Failures on the confirmation thread are shown in the error dialog
                              // instead of propagating.
                              Error.ShowErrorMessage(ErrorCode.InstallationConfirmed_InstallSingleDownload,
                                    "Es ist ein Fehler beim Starten der Update aufgetreten:", exception.Message);
                            }
                        })
                                       {
                                           Name = "InstallationConfirmedThread",
                                           IsBackground = true
                                       };
                installThread.Start();
            }
        }

        /// <summary>
        /// Set in OnInstallationFinished and read there to decide whether
        /// InstallationRestartPossible is raised.
        /// </summary>
        public bool RestartRequired
        {
            get;
            private set;
        }

        /// <summary>
        /// First checks WaitForExit and may hand the item to a waiter thread. Otherwise it blocks
        /// on _installationCanbeStarted, which starts signaled and auto-resets, so only one
        /// installation runs at a time across all threads. The finally block passes the permission
        /// on even if the installation throws.
        /// </summary>
        public void InstallSingleDownload(IDownloadItem item)
        {
            logger.Debug("Enter: " + "InstallSingleDownload " + " PARAM: " + item.MSIProductCode);

            if (this.QueueInstallationIfProcessIsRunnning(item))
            {
                logger.Info("InstallSingleDownload: Item queued because processes are running.");
                return;
            }
            logger.Info("InstallSingleDownload: Waiting for permission for " +
                        "installation to start");
            this._installationCanbeStarted.WaitOne();

            try
            {
                // downloadItem ist installierbar
                logger.Info("InstallSingleDownload: Permission to start " +
                                "installation received");

                // No StartupMode in IDownloadItems from LDC files
                StartupMode usedMode;
                try
                {
                    // If StartupMode can't be read, it falls back to Default, which is treated as
                    // silent unless the product code is empty.
                    usedMode = item.StartupMode;
                }
                catch (Exception e)
                {
                    logger.Error("Failed to detect StartupMode, using default", e);
                    // detection failed, probably malformed LDC, use default silent
                    usedMode = StartupMode.Default;
                }
                
                // An empty MSI product code always selects the direct executable, whatever the
                // mode. Otherwise only StartupMode.NonSilent does.
                bool installerIsNonSilent = item.MSIProductCode == Guid.Empty || usedMode == StartupMode.NonSilent;
                logger.Info("MSIProductCode={0}, StartupMode = {1}, use nonSilent = {2} ",  item.MSIProductCode, usedMode, installerIsNonSilent);
                
                if (installerIsNonSilent)
                {
                    // '/w' in DownloadItem/RunFile is signal for NormalExe
                    this.InstallSingleDownloadDirect(item);
                }
                else
                {
                    this.InstallSingleDownloadNewMethod(item);
                }
            }
            finally
            {
                logger.Info("InstallSingleDownload: Permission to start further " + "installations granted.");
                this._installationCanbeStarted.Set();
            }
        }

        /// <summary>
        /// Clears any old error text and sets STATE_INSTALLING on the item itself before notifying
        /// subscribers.
        /// </summary>
        private void OnInstallationStarted(InstallationStartedEventArgs eventArgs)
        {
            IDownloadItem downloadItem = eventArgs.Item;
            logger.Info("Installation started for " + downloadItem.Name);

            downloadItem.ErrorText = string.Empty;
            downloadItem.SetState(DOWNLOAD_ITEM_STATE.STATE_INSTALLING);

            var handler = InstallationStarted;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Runs the item's installer directly and waits for it to exit. Success is decided
        /// afterwards: the item counts as installed when IsItemInstallable no longer returns true.
        /// </summary>
        private void InstallSingleDownloadDirect(IDownloadItem item)
        {
            logger.Debug("Enter: " + "InstallSingleDownloadDirect " + " PARAM: " + item.MSIProductCode);
            // Starten der Installations-Exe
            bool canceled = false;
            string text = "";
            string details = "";
            bool bIsInstallable;

            try
            {                 
                // This first result is only logged and is overwritten after the run. A failure
                // here is logged and doesn't stop the installation.
                bIsInstallable = IsItemInstallable(item);
                logger.Info("Installationsergebnis: bIsInstallable:{0}", bIsInstallable);
               
            }
            catch (Exception ex)
            {
                logger.Error("Die Installierbarkeit konnte nicht ermittelt werden: {0}, {1}", item.Name, ex.Message);
            }
            
            try
            {
                // Fetch LDC's Item "run" value (= Run Process Command)
                string runCommandFromItem = item.GetStringValue("run");

                // Old LDCs seem to use a '/w' at the beginning of the run command to indicate
                // that the child process should be waited for.

                // As this is by default the desired behaviour, with newer LDC's the '/w' is 
                // replaced by a simple wait item.

                // In order to support both old and new ones remove the '/w'
                if (runCommandFromItem.StartsWith("/w"))
                {
                    // Drops the leading /w, so the file name starts at the third character.
                    runCommandFromItem = runCommandFromItem.Substring(2);
                }

                logger.Info("Run Command: {0}", runCommandFromItem);
                // Krämpel für Installationsoptionen
                string fullArguments = string.Empty;

                // Everything after the first # becomes the argument string. For example,
                // /wsetup.exe#/quiet runs setup.exe with /quiet.
                int ix = runCommandFromItem.IndexOf('#');
                if (ix >= 0)
                {
                    fullArguments = runCommandFromItem.Substring(ix + 1);
                    runCommandFromItem = runCommandFromItem.Substring(0, ix);
                }

                string processPath;
                // For zip items the command is resolved inside UnzipFolder. Otherwise the
                // downloaded file itself is run, and only the arguments from the command are used.
                if (item.IsZip)
                {
                    processPath = Path.Combine(item.UnzipFolder, runCommandFromItem);
                }
                else
                {
                    processPath = item.FullName;
                }
                logger.Info("Full path Run Command: {0}", processPath);

                // Starten der Installationsdatei
                try
                {
                    logger.Info("Bereite Aufrufe von Prozess vor: process:{0}", processPath);

                    //Prüfen, ob Signatur des zu installierenden Update gültig ist.
                    if (SignatureCheck.IsSignatureValid(processPath))
                    {
                        // The process is started only when the signature check passes. Started is
                        // raised after Process.Start returns, so a start that throws never raises
                        // it. Process.Start can return null when no new process is created, and
                        // then there is nothing to wait for.
                        using (Process process = Process.Start(processPath, fullArguments))
                        {
                            this.OnInstallationStarted(new InstallationStartedEventArgs(item));

                            if (process != null)
                            {
                                // Auf Beendigung des Programms warten.
                                process.WaitForExit();

                                process.Close();
                            }
                        }
                        logger.Info("Aufruf beendet, fullArguments:{0}", fullArguments);
                    }
                    else
                    {
                        text = "Für '" + processPath + "' wurde keine gültige Signatur gefunden.";
                    }
                }
                catch (UnauthorizedAccessException authException)
                {
                    logger.Error("Installation: Nicht autorisierter Zugriff: {0}, {1}", authException.Message, authException.StackTrace);
                    // Access denied counts as canceled with no message, so the item returns to
                    // STATE_DOWNLOADED.
                    canceled = true;
                }
                catch (Exception exProcess)
                {
                    logger.Error("Es ist ein Fehler beim Vorbereiten des Installationsprozesses aufgetreten: {0}, {1}", exProcess.Message, exProcess.StackTrace);
                    text = "Der Prozess '" + processPath + "' konnte nicht gestartet werden.";
                    details = exProcess.Message;
                }
            }
            catch (Exception e)
            {
                logger.Error("Es ist ein Fehler beim Starten der Installation aufgetreten: {0}, {1}", e.Message, e.StackTrace);
                text = "Es ist ein Fehler beim Starten der Installation aufgetreten:";
                details = e.Message;
            }

            // ....fetch installation result from LDC
            bIsInstallable = IsItemInstallable(item);
            logger.Info("Installationsergebnis: bIsInstallable:{0}", bIsInstallable);
            // Example: if the item is still installable and no error text was set, the run counts
            // as canceled and the item goes back to STATE_DOWNLOADED. With an error text it fails
            // and goes to STATE_INSTALL_ERROR.
            bool succeeded = !bIsInstallable;

            if (!succeeded && string.IsNullOrEmpty(text))
            {
                canceled = true;
            }

            logger.Info("Installations canceled?{0}, succeeded:{1}", canceled, succeeded);
            this.OnInstallationFinished(
                new InstallationFinishedEventArgs(succeeded, canceled, text, details, item));
        }

        /// <summary>
        /// Has the service install the item and blocks until the service's completion handler
        /// signals, or until the wait times out. The final state is then set by the service
        /// callbacks rather than here.
        /// </summary>
        private void InstallSingleDownloadNewMethod(IDownloadItem item)
        {
            // Benutze den Installation Service zum Starten der Installation
            try
            {
                logger.Debug("Enter: " + "InstallSingleDownloadNewMethod " + " PARAM: " + Util.PrintR(item));

                this._downloadManager.CheckInstallationService();
                logger.Info(String.Format("I.S.REQUEST: {0}", "InstallationService.IsInstallationRunning"));
                bool isInstallationRunning = this._downloadManager.InstallationService.IsInstallationRunning();
                logger.Info(String.Format("I.S.RESPONSE: {0}", isInstallationRunning));
             

                // If the service is already installing something, this returns without a finish
                // event, and the item keeps its state and list entry.
                if (isInstallationRunning)
                {
                    logger.Error(CultureInfo.InvariantCulture, "InstallSingleDownloadNewMethod: " + "InstallationIsRunning");
                    return;
                }

                string errorMessage = string.Empty;
                Valvavel.InstallationService.Common.IUpdate update = null;
                try
                {
                    // Sicherstellen, dass der Update-Service das Update kennt 
                    this._downloadManager.TryAddUpdate(item);

                    // Anhand der ldcSectionName suchen
                    update = this._downloadManager.FindUpdateForDownloadItem(item);
                    if (update == null)
                    {
                        // A missing update and a client or other error each leave update null, and
                        // the item is then finished as failed.
                        errorMessage = "Der Tallatix Update Service hat kein Update für die Section " + item.Section;
                    }
                }
                catch (Valvavel.InstallationService.Client.InstallServiceClientException iscEx)
                {
                    logger.Error(iscEx.ToString());
                    errorMessage = 
                        "Der Tallatix Update Service meldete einen Fehler: " +
                        iscEx.Message;
                }
                catch (Exception listUpdatesException)
                { 
                    logger.Error(listUpdatesException.ToString());
                    errorMessage =
                        "Es ist ein Fehler beim Ermitteln der Liste der Update aufgetreten: "
                        + listUpdatesException.Message;
                }

                // kein Fehler...
                if (update != null)
                {
                    // ... => installiere Update
                    // Get Message
                    if (!this.ConfirmationRequired(update, item))
                    {
                        // This runs when no confirmation is needed, either because there is no
                        // message, it was already confirmed or nobody subscribes. When
                        // confirmation is requested instead, no finish event is raised and the
                        // item keeps its state.
                        this._downloadManager.CheckInstallationService();
                        logger.Info(String.Format("I.S.REQUEST: {0} PARAMS: updateId: {1}", 
                            "InstallationService.InstallUpdate", update.UpdateId));
                        this._downloadManager.InstallationService.InstallUpdate(update.UpdateId);

                        logger.Info("start waiting for installation to be completed.");
                        // The wait releases when IscInstallationFailedOrCompleted signals. On
                        // timeout it is only logged, and the installation permission is released
                        // anyway.
                        if (!_WaitForEndOfNewInstallation.WaitOne(TimeSpan.FromHours(1)))
                        {
                            logger.Error("InstallSingleDownloadNewMethod timeout (4h) waiting for completed event.");
                        }
                        logger.Info("end waiting for installation to be completed.");
                        //Installation und Statusmeldung wird vom IscIstallationProgress übernommen
                    }
                    else
                    {
                        // User Input required
                    }
                }
                else
                {
                    // Not canceled, so OnInstallationFinished sets STATE_INSTALL_ERROR.
                    logger.Error(CultureInfo.InvariantCulture, "InstallSingleDownloadNewMethod: " + errorMessage);
                    this.OnInstallationFinished(
                        new InstallationFinishedEventArgs(
                            false,
                            false,
                            "Die Installation von Updates kann nicht gestartet werden.",
                            errorMessage,
                            item));
                }
            }
            catch (Exception ex)
            {
                logger.Error("Es ist ein Fehler bei der Installation aufgetreten: {0}, {1}", ex.Message, ex.StackTrace);
                string errorMessage = ex.Message;

                // Any exception in this method finishes the item as failed, not canceled.
                this.OnInstallationFinished(new InstallationFinishedEventArgs(false, false, "Die Installation kann nicht gestartet werden. ", errorMessage, item));
            }
        }

        /// <summary>
        /// Returns false when there is no long-running message or the item is already confirmed.
        /// Otherwise it invokes InstallationConfirmation synchronously on the installation thread
        /// and returns true. Without subscribers it returns false, so the installation goes ahead.
        /// </summary>
        private bool ConfirmationRequired(IUpdate update, IDownloadItem item)
        {
            //If Update.MessageBeforeLongRunnigUpdate.Message is empty or the user has confirmed a long running installation,
            //the installation can simply continue
            if (String.IsNullOrEmpty(update.MessageBeforeLongRunningUpdate) || item.LongRunningInstallationConfirmed)
            {
                return false;
            }
            logger.Info(String.Format(_ci, "MessageBeforeLongRunningUpdate found for update with updateId={0}, name = {1}", 
                update.UpdateId, update.Name));

            //Update has a MessageBeforeLongRunnigUpdate.Message and the user has not confirmed the long running installation yet.
            //=> ask him now, but don't block the UI. The handler may want do some UI changes.
            var handler = this.InstallationConfirmation;
            if (handler != null)
            {
                handler.Invoke(item, update.MessageBeforeLongRunningUpdate);
                return true;
            }

            return false;
        }

        public bool IsItemInstallable(IDownloadItem downloadItem)
        {
            logger.Debug(string.Format("Enter: {0} PARAM: {1}", "IsItemInstallable ", Util.PrintAllR(this._openApplications)));
            bool checkItemVersion;
            try
            {
                // If the version check fails, it counts as passed, and the outcome then rests on
                // the LDC check alone.
                checkItemVersion = this._downloadManager.CheckItemVersion(downloadItem);
            }
            catch (Exception ex)
            {
                checkItemVersion = true;
                logger.Error("CheckItemVersion failed: ", ex.Message);
            }
            logger.Info("IsItemInstallable, checkItemVersion = " + checkItemVersion);

            bool installiertCondition = InternetUpdateAssistent.IsItemInstallable(downloadItem.LDCFilename, downloadItem.Section);
            logger.Info("IsItemInstallable, installiertCondition = " + installiertCondition);

            // Both checks must pass. In InstallSingleDownloadDirect, true after the run means the
            // installation didn't take effect.
            bool result = checkItemVersion && installiertCondition;
            logger.Info("IsItemInstallable, result =" + result);
            return result;
        }

        /// <summary>
        /// Prüft, ob gerade eine Installation läuft.
        /// </summary>
        /// <returns>true, falls eine Installation läuft</returns>
        public bool IsInstallationInProgress()
        {
            // Returns true while a run is flagged or while the service reports an installation
            // running. Otherwise it returns whether the installation thread is alive. The service
            // call happens while lock(this) is held, and installation service client errors are
            // logged and treated as not running.
            lock (this)
            {
                if (this._isInstalling == 1)
                {
                    return true;
                }

                try
                {
                    this._downloadManager.CheckInstallationService();
                    logger.Info(String.Format("I.S.REQUEST: {0}", "InstallationService.IsInstallationRunning"));
                    bool IsInstallationRunning = this._downloadManager.InstallationService.IsInstallationRunning();
                    logger.Info(String.Format("I.S.RESPONSE: {0}", IsInstallationRunning));

                    if (IsInstallationRunning)
                    {
                        return true;
                    }
                }
                catch (Valvavel.InstallationService.Client.InstallServiceClientException e)
                {
                    logger.Warn("IsInstallationRunning check failed due to following error : " + e.ErrorMessage);
                }
                finally
                {
                    logger.Info(CultureInfo.InvariantCulture,
                        "After InstallationService.IsInstallationRunning");
                }

                if (this._InstallationThread == null)
                {
                    return false;
                }

                return this._InstallationThread.IsAlive;
            }
        }

        /// <summary>
        /// Beendet eine momentan laufende Installation forciert.
        /// </summary>
        public void AbortInstallation()
        {
            // Monitor is reentrant, so the nested lock(this) in IsInstallationInProgress doesn't
            // deadlock. Only the list thread is aborted, and waiter and confirmation threads keep
            // running. If only the service reports an installation, _InstallationThread is null
            // and nothing is aborted.
            logger.Debug("Enter: " + "AbortInstallation");
            lock (this)
            {
                if (!this.IsInstallationInProgress())
                {
                    this._InstallationThread = null;
                    return;
                }

                // The aborted thread's finally block also calls EndOldMechanismInstallation, which
                // waits for this lock before clearing the same fields again.
                if (this._InstallationThread != null)
                {
                    //    Enforce 
                    //    ist aber böse, da der Thread nicht befragt wird... 
                    this._InstallationThread.Abort();
                    this._InstallationThread = null;

                    // All installations finished
                    Interlocked.Exchange(ref this._isInstalling, 0);
                }
            }
        }

#endregion
    }
}
