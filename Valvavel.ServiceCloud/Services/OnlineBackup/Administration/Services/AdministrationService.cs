namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services
{
	using System;
	using Valvavel.Core.Diagnostics.Logging;
	using Valvavel.ServiceCloud.Core;
	using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Properties;
	using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
	using Valvavel.ServiceCloud.Services.OnlineBackup.Core;
	using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
	using Galralia.Tallatix;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// AdministrationService class.
    /// </summary>
    public class AdministrationService : Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces.IAdministration, IDisposable
    {
        #region Private fields

        // Logging for this class
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;

        /// <summary>
        /// Must be set through GalraliaApi before any method that calls the API; the methods here do
        /// not check it for null.
        /// </summary>
        private IGalraliaOnlineBackupApi _galraliaApi;
        private UsagePeriod _usagePeriod;
        private static AdministrationService _administrationServiceObject;
        private IBusinessPlatform _businessPlatform;
        private IOnlineBackupService _onlineBackupService;

		#endregion

        #region Constructor

        /// <summary>
        /// Prevents a default instance of the <see cref="AdministrationService"/> class from being created.
        /// </summary>
        private AdministrationService()
        {
        }

        #endregion

        /// <summary>
        /// Gets the administration service instance.
        /// </summary>
        public static AdministrationService Instance
        {
            get
            {
                // Lazy creation without a lock; two threads reaching this check at once can each
                // create an instance, and only the last one assigned is kept.
                if (_administrationServiceObject == null)
                {
                    _administrationServiceObject = new AdministrationService();
                }

                return _administrationServiceObject;
            }
        }

        /// <summary>
        /// Detects an user has changed.
        /// </summary>
        /// <returns>Is same user</returns>
        public bool CheckCurrentUser()
        {
            Logger.Info("CheckCurrentUser method");
            ErrorDetector.Requires(OnlineBackupService != null);

            // Inverted so that true means the same user is still signed in.
            return !OnlineBackupService.HasUserChanged();
        }

        /// <summary>
        /// Gets or sets the galralia API.
        /// </summary>
        public IGalraliaOnlineBackupApi GalraliaApi
        {
            get
            {
                Logger.Info("GalraliaApi get");

                return _galraliaApi;
            }

            set
            {
                Logger.Info("GalraliaApi set");
                _galraliaApi = value;
            }
        }

        /// <summary>
        /// This method change the user security passphrase.
        /// </summary>
        /// <param name="newPassphrase">newPassphrase value</param>
        /// <param name="currentPassphrase">currentPassphrase value</param>
        /// <returns>Return true when operation success.</returns>
        public bool ChangeEncryptionPassphrase(string newPassphrase, string currentPassphrase)
        {
            Logger.Info("ChangeEncryptionPassphrase method");
            ErrorDetector.Requires(!string.IsNullOrEmpty(newPassphrase));
            ErrorDetector.Requires(!string.IsNullOrEmpty(currentPassphrase));
            ErrorDetector.Requires(OnlineBackupService != null);

            if (OnlineBackupService.HasUserChanged())
            {
                MessageBox.Show(Resources.OnlineBackupNoMoreAvailableString, Resources.WarningTitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Returns false without calling the API when the signed-in user differs from the one
            // the backup belongs to, after warning the user; the caller cannot tell this case from
            // a failed passphrase change by the return value alone.
            return GalraliaApi.ChangeEncryptionPassphrase(newPassphrase, currentPassphrase);
        }

        /// <summary>
        /// This method allow user deletes a backup file.
        /// </summary>
        /// <param name="backupFileInfo">backupFileInfo value</param>
        /// <returns>Return null when operation sucess.</returns>
        public OperationStatus DeleteBackupFile(BackupFileInfo backupFileInfo)
        {
            Logger.Info("DeleteBackupFile method");
            ErrorDetector.Requires(backupFileInfo != null);
            ErrorDetector.Requires(!string.IsNullOrEmpty(backupFileInfo.FileName));

            ActionInfo actionInfo = new ActionInfo(FileActionType.Delete, string.Empty, backupFileInfo.FileName, backupFileInfo.BackupMetaData);

            Progress progress = null;
            // No progress object is passed, so the delete runs without progress reporting; the
            // status returned by the API is handed back unchanged.
            return GalraliaApi.Execute(actionInfo, progress);
        }

        /// <summary>
        /// This method gets all backups complete one.
        /// </summary>
        /// <returns>Return list of BackupFileInfo by complete backups.</returns>
        public ReadOnlyCollection<BackupFileInfo> GetListOfCompletedBackups()
        {
            Logger.Info("GetListOfCompletedBackups method");

            return GalraliaApi.GetListOfCompletedBackups();
        }

        /// <summary>
        /// Gets list of events
        /// </summary>
        /// <returns>Return list of OnlineBackupEvent</returns>
        public ReadOnlyCollection<OnlineBackupEvent> GetListOfEvents()
        {
            Logger.Info("GetListOfEvents() method");

            return GalraliaApi.GetListOfEvents();
        }

        /// <summary>
        /// Gets list of queued action.
        /// </summary>
        /// <returns>Return list of ActionInfo</returns>
        public ReadOnlyCollection<ActionInfo> GetListOfQueuedActions()
        {
            Logger.Info("GetListOfQueuedActions() method");
            // The API reports through this out value how many queued entries it could not read;
            // those entries are not in the returned list, so the list can be shorter than the real
            // queue.
            int unreadableQueuedActionsNaumber = 0;
            var queuedActionList = GalraliaApi.GetListOfQueuedActions(out unreadableQueuedActionsNaumber);

            // Unreadable entries are only logged, never raised, so callers always get the readable
            // part of the queue.
            if (unreadableQueuedActionsNaumber > 0)
            {
                Logger.Error("GetListOfQueuedActions() unreadableQueuedActionsNaumber > 0");
            }

            return queuedActionList;
        }

        /// <summary>
        /// Gets store information.
        /// </summary>
        /// <returns>Return StoreInfo</returns>
        public StoreInfo GetStoreInfo()
        {
            Logger.Info("GetStoreInfo() method");

            return GalraliaApi.GetStoreInfo();
        }

        /// <summary>
        /// Resets the online backup account.
        /// </summary>
        /// <param name="newPassphrase">New passphrase value.</param>
        public void ResetAccount(string newPassphrase)
        {
            Logger.Info("ResetAccount() method");
            ErrorDetector.Requires(OnlineBackupService != null);
            ErrorDetector.Requires(!string.IsNullOrEmpty(newPassphrase));

            OnlineBackupService.ResetCurrentAccount(newPassphrase);
        }

        /// <summary>
        /// Launch download a file.
        /// </summary>
        /// <param name="backupFileInfo">backupFileInfo value.</param>
        /// <param name="targetDirectory">targetDirectory value.</param>
        public void LauchDownloadFile(BackupFileInfo backupFileInfo, string targetDirectory)
        {
            Logger.Info("ResetAccount() method");
            ErrorDetector.Requires(backupFileInfo != null);
            ErrorDetector.Requires(!string.IsNullOrEmpty(targetDirectory));

            DirectoryInfo directoryInfo = new DirectoryInfo(targetDirectory);
            // The directory is checked before queueing because the download runs later in the
            // transfer manager, where a missing target would only fail after the fact.
            ErrorDetector.Requires(directoryInfo.Exists);

            ActionInfo actionInfo = new ActionInfo(FileActionType.Download, targetDirectory, backupFileInfo.FileName, backupFileInfo.BackupMetaData);

            // Queues the download instead of executing it, so this method returns before any file
            // is written.
            GalraliaApi.Queue(actionInfo);
        }
        
        /// <summary>
        /// Gets or sets the actual usage period.
        /// </summary>
        public UsagePeriod ActualUsagePeriod
        {
            get { return _usagePeriod; }
            set { _usagePeriod = value; }
        }

        /// <summary>
        /// Start transfer manager.
        /// </summary>
        public void StartTransferManager()
        {
            // The "/force" argument is passed on every start of the transfer manager.
            Valvavel.ServiceCloud.Services.OnlineBackup.Core.Administration.StartTransferManager("/force");
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Only the API object is disposed; the cached platform and online backup service are
            // left alone because they come from the kernel and platform rather than being created
            // here.
            if (_galraliaApi != null)
            {
                _galraliaApi.Dispose();
            }
        }

        /// <summary>
        /// Gets or sets the business platform.
        /// </summary>
        public IBusinessPlatform BusinessPlatform
        {
            get
            {
                if (_businessPlatform == null)
                {
                    // Fetched from the kernel on first read unless a value was set beforehand,
                    // which lets callers supply their own platform.
                    _businessPlatform = ServiceCloudKernel.GetService<IBusinessPlatform>();
                }

                return _businessPlatform;
            }

            set
            {
                _businessPlatform = value;
            }
        }

        /// <summary>
        /// Gets or sets the online backup service.
        /// </summary>
        public IOnlineBackupService OnlineBackupService
        {
            get
            {
                if (_onlineBackupService == null)
                {
                    // The service is looked up by its identifier on first use; if the platform
                    // does not return an IOnlineBackupService, the cast yields null and the lookup
                    // is repeated on the next access.
                    _onlineBackupService = BusinessPlatform.GetService("SIDN0025") as IOnlineBackupService;
                }

                return _onlineBackupService;
            }

            set
            {
                _onlineBackupService = value;
            }
        }
    }
}
