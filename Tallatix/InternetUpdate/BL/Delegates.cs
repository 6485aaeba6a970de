/*
 * Declares the contracts shared by the download and installation parts of the update mechanism.
 * These are event delegate types, the IContextMode interface that tells an operation whether a
 * user is present and which window owns its dialogs, the state flags and processing method of a
 * download entry, and the interfaces of a download entry, the download manager and the
 * installation manager.
 */
namespace Tallatix.InternetUpdate.BL
{
    using Valvavel.InstallationService.Client;
    using Valvavel.InstallationService.Common;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Windows = System.Windows.Forms;

    /// <summary>
    /// Delegate, das signalisiert, dass der letzte Download beendet ist
    /// </summary>
    public delegate void AfterLastDownloadHandler(object sender);

    /// <summary>
    /// Delegate zur Meldung das Ende eines Downloads
    /// </summary>
    public delegate void AfterLastInstallationHandler(object sender, AfterLastInstallationEventArgs e);

    /// <summary>
    /// Delegate, das signalisiert, dass die Downloads beginnen
    /// </summary>
    public delegate void BeforeDownloadsStartedHandler(object sender);

    /// <summary>
    /// Delegate, das signalisiert, dass ein Downloadvorgang vollständig abgeschlossen ist
    /// </summary>
    public delegate void DownloadCompleteHandler(object sender, DownloadCompleteEventArgs e);

    /// <summary>
    /// Fehlerdelegat
    /// </summary>
    public delegate void DownloadErrorHandler(object sender, DownloadErrorEventArgs e);

    /// <summary>
    /// Delegate, das signalisiert, dass ein Download-Eintrag geändert wurde
    /// </summary>
    public delegate void DownloadModifiedHandler(object sender, DownloadModifiedEventArgs e);

    /// <summary>
    /// Delegate, das signalisiert, dass der letzte Download abgeschlossen ist
    /// </summary>
    public delegate void LastDownloadCompleteHandler(object sender);

    /// <summary>
    /// Receives the item that needs confirmation and the message text to display for it.
    /// </summary>
    public delegate void InstallationConfirmationHandler(IDownloadItem sender, string messageToDisplay);

    public delegate void InstallationFinishedHandler(object sender, InstallationFinishedEventArgs e);

    /// <summary>
    /// Receives the item, its installation progress as a percentage and a text naming the current
    /// action.
    /// </summary>
    public delegate void InstallationProgressHandler(IDownloadItem sender, int installationPercent, string action);

    /// <summary>
    /// The sender is typed as the installation manager itself rather than object.
    /// </summary>
    public delegate void InstallationRebootPossibleHandler(IInstallationManager sender);

    public delegate void InstallationStartedHandler(object sender, InstallationStartedEventArgs e);

    /// <summary>
    /// ermittelt den Kontext einer Operation: Manuell (true)/Automatisch (false)
    /// </summary>
    public interface IContextMode
    {
        /// <summary>
        /// Ermittelt den Kontext:
        /// <para/>
        /// * Manuell (true): Kontakt mit Anwender ist sinnvoll.<para/>
        /// * Automatisch (false): Anwenderinteraktion hätte den Ablauf zu überwachen.
        /// </summary>
        bool ManualMode { get;  }

        /// <summary>
        /// liefert das Handle des Fenster als Integer-Wert.
        /// </summary>
        IntPtr IntHandle { get;  }

        /// <summary>
        /// liefert das Fenster-Handle als Windows-Type.
        /// </summary>
        Windows.IWin32Window Window { get;  }
    }

    /// <summary>
    /// Zustände eines Download-Eintrags
    /// </summary>
    [Flags]
    public enum DOWNLOAD_ITEM_STATE
    {
        /// <summary>
        /// Each state is its own bit, so one value can combine several, for example
        /// STATE_DOWNLOADED | STATE_INSTALL_ERROR = 16 + 128 = 144.
        /// </summary>
        None = 0,
        STATE_BLOCKED = 1,
        STATE_AVAILABLE = 2,
        STATE_MARKED_FOR_DOWNLOAD = 4,
        STATE_DOWNLOADING = 8,
        STATE_DOWNLOADED = 16,
        STATE_INSTALLING = 32,
        STATE_INSTALLED = 64,
        STATE_INSTALL_ERROR = 128,
        STATE_DOWNLOAD_ERROR = 256,
        STATE_RESTART_REQUIRED = 512,
        /// <summary>
        /// 1023 is 2^10 - 1 and sets all ten state bits above, so it covers every combination.
        /// </summary>
        STATE_ALL = 1023
    }

    /// <summary>
    /// Art, wie ein Download-Eintrag verarbeitet wird
    /// </summary>
    public enum DownloadItemMethod
    {
        /// <summary>
        /// An entry's choice between the two is exposed by IDownloadItem.DownloadMethod.
        /// </summary>
        MethodLisaIntegrated = 0,
        MethodInstallationService = 1
    }

    /// <summary>
    /// Download-Eintrag
    /// </summary>
    public interface IDownloadItem
    {
        string FullName { get; }
        string ErrorText { get; set; }
        string GetStringValue(string name);
        IList<int> TryDelayMS { get; }
        ServerSource ServerSource { get; }
        string OnlineRegFile { get; }
        string CloseApp { get; }
        string Section { get; }
        string DownloadPath { get; }
        string Url { get; }
        string LDCFilename { get; }
        string Filename { get; }
        string Name { get; }
        string UniqID { get; }
        string Description { get; }
        string Product { get; }
        int Size { get; }
        /// <summary>
        /// State is read-only on the interface; changes go through SetState here or
        /// IDownloadManager.SetState.
        /// </summary>
        DOWNLOAD_ITEM_STATE State { get; }
        string InfoFile { get; }
        int DateVer { get; set; }
        void SetState(DOWNLOAD_ITEM_STATE state);
        string LocalUrl { get; }
        string Version { get; }
        Guid MSIProductCode { get; }
        Guid WixBundleCode { get; }
        Guid WixBundleOrMSIProductCode { get; }
        bool IsAthosUpdate { get; }
        bool EmergencyUpdate { get; }
        DateTime BuildDate { get; }
        DownloadItemMethod DownloadMethod { get; }
        bool BlockedUpdate { get; }
        string UnzipFolder { get; }
        bool LongRunningInstallationConfirmed { get; set; }
        string WaitForExit { get; set; }
        bool IsZip { get; }
        TargetGroupEnum TargetGroup { get; }
        StartupMode StartupMode { get; }
        bool RunWhenNotInstalled { get; }
    }

    /// <summary>
    /// Downloadmanager
    /// </summary>
    public interface IDownloadManager
    {
        /// <summary>
        /// Exposes its synchronization objects, a ReaderWriterLock and a Mutex, as part of the
        /// interface, so callers can take them directly.
        /// </summary>
        ReaderWriterLock ReadWriteListLock { get; }
        bool IsDownloading { get; }
        IInstallationManager InstallationManager { get; }
        /// <summary>
        /// The only settable property, so the installation service client can be supplied after the
        /// manager exists.
        /// </summary>
        IInstallationServiceClient InstallationService { get; set; }
        Mutex ManualOrAutomatic { get; }
        /// <summary>
        /// Both take a DOWNLOAD_ITEM_STATE, which as a flags enum can combine several states in one
        /// argument.
        /// </summary>
        int GetDownloadItemCount(DOWNLOAD_ITEM_STATE downloadState);
        IList<IDownloadItem> GetDownloadItemsWithState(DOWNLOAD_ITEM_STATE downloadState);
        ICollection<IDownloadItem> GetDownloadItems();
        /// <summary>
        /// Raised through the delegate types declared above, among others.
        /// </summary>
        event DownloadModifiedHandler DownloadModified;
        event DownloadCompleteHandler DownloadAndUnzipCompleted;
        event DownloadErrorHandler DownloadError;
        event UpdatesAvailableHandler UpdatesAvailable;
        event NotificationISCConnectionHandler ISCConnectionNotification;
        event BeforeDownloadsStartedHandler BeforeDownloadsStarted;
        event LastDownloadCompleteHandler LastDownloadComplete;
        event EventHandler<NoTallatixCustomerServerConnectionArgs> NoTallatixCustomerServerConnection;
        event SearchProgressHandler SearchProgress;
        /// <summary>
        /// Each operation that depends on whether a user is present takes an IContextMode, passed
        /// under the name manualMode.
        /// </summary>
        bool CheckForUpdates(string strProduct, IContextMode manualMode, IDictionary<ServerSource, bool> serversCapacity);
        bool CancelDownload(IDownloadItem item);
        bool DeleteDownloadedFiles(IDownloadItem item);
        bool Download(ICollection<IDownloadItem> downloadItems, IContextMode manualMode);
        int CheckForAssiToUpdate(IContextMode manualMode);
        void SetState(IDownloadItem item, DOWNLOAD_ITEM_STATE state);
        IDownloadItem FindDownloadItemBySectionName(string sectionName);
        IUpdate FindUpdateForDownloadItem(IDownloadItem item);
        void TryAddUpdate(IDownloadItem item);
        bool LoadUpdateItemList(string strProduct, bool bCheckAssi, IContextMode manualMode);
        int UpdatesCount { get; }
        void SynchronizeNetSetupLDCsToClient();
        void LoadUpdateListLisaFirst(string strProduct, IContextMode manualMode);
        bool CheckItemVersion(IDownloadItem downloadItem);
        void CheckInstallationService();
        bool IsInstallationServiceRunning();
    }

    /// <summary>
    /// Installationsmanager
    /// </summary>
    public interface IInstallationManager
    {
        /// <summary>
        /// Installation events use the installation delegates declared above, each with its own
        /// argument shape.
        /// </summary>
        event InstallationFinishedHandler InstallationFinished;
        event InstallationStartedHandler InstallationStarted;
        event InstallationProgressHandler InstallationProgress;
        event InstallationConfirmationHandler InstallationConfirmation;
        event InstallationRebootPossibleHandler InstallationRestartPossible;
        event AfterLastInstallationHandler AfterLastInstallation;
        void InstallAll();
        /// <summary>
        /// Takes the manual mode as a plain bool rather than an IContextMode.
        /// </summary>
        void InstallUpdates(IEnumerable<IDownloadItem> installItems, bool maunalMode);
        bool IsInstallationInProgress();
        void AbortInstallation();
        bool IsProgramRunning(string ldcCloseApp, ProcessDisplayNameResult processDisplayNameResult);
        void InstallationConfirmed(IDownloadItem item);
        bool RestartRequired { get; }
        void SubscribeToInstallationEvents();
    }

    /// <summary>
    /// Zugrifsparameter
    /// </summary>
    public enum CancelMode
    {
        /// <summary>
        /// none = 0 is the value a CancelMode field has by default.
        /// </summary>
        none = 0,
        Cancel = 1,
        Exit = 2
    } ;
}
