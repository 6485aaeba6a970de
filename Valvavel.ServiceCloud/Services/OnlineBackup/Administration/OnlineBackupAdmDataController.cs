// Own code: the data controller of the administration control: it loads the backups, the log and the store
// information through the administration service into the views' data set, and runs download and delete of
// a selected backup; written from the views' calls.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Forms;
using Galralia.Tallatix;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public class OnlineBackupAdmDataController
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private ReadOnlyCollection<BackupFileInfo> _backups = new ReadOnlyCollection<BackupFileInfo>(new BackupFileInfo[0]);
        private ReadOnlyCollection<OnlineBackupEvent> _events = new ReadOnlyCollection<OnlineBackupEvent>(new OnlineBackupEvent[0]);

        /// <summary>
        /// The view that shows the store information and the date of the last full backup.
        /// </summary>
        public OnBCenterView OnBCenterView { get; set; }

        /// <summary>
        /// Loads backups, log and store information from the server into the data set; the row's Id is the
        /// position in the loaded list.
        /// </summary>
        public void OnUpdateData()
        {
            AdministrationService service = AdministrationService.Instance;
            AdministrationDataSet dataSet = LazySingleton<AdministrationDataSet>.Instance;
            if (service.GalraliaApi == null)
            {
                Logger.Error("OnUpdateData: no Galralia connection.");
                if (OnBCenterView != null)
                {
                    OnBCenterView.UpdateViewServiceNoAvailable();
                }
                return;
            }

            _backups = service.GetListOfCompletedBackups();
            _events = service.GetListOfEvents();

            dataSet.DataTableBackups.Clear();
            for (int i = 0; i < _backups.Count; i++)
            {
                BackupFileInfo backup = _backups[i];
                BackupMetaData metaData = backup.BackupMetaData ?? new BackupMetaData();
                dataSet.DataTableBackups.Rows.Add(i, backup.FileName, metaData.CompanyName, metaData.User, backup.ServerCommitDate, backup.Bytes, metaData.DBVersion, metaData.SavingMode);
            }

            dataSet.DataTableLog.Clear();
            for (int i = 0; i < _events.Count; i++)
            {
                OnlineBackupEvent backupEvent = _events[i];
                dataSet.DataTableLog.Rows.Add(i, backupEvent.EventDate, backupEvent.Username, LogActionCodeManager.GetActionText(backupEvent), LogActionCodeManager.GetInfoText(backupEvent), (int)LogActionCodeManager.ConvertToActionCode(backupEvent));
            }

            if (OnBCenterView != null)
            {
                OnBCenterView.UpdateStoreInfo(service.GetStoreInfo());
                OnBCenterView.UpdateLastActionInfo();
            }
        }

        public BackupFileInfo GetBackupFileInfoByIndex(int index)
        {
            return index >= 0 && index < _backups.Count ? _backups[index] : null;
        }

        public OnlineBackupEvent GetBackupEventByIndex(int index)
        {
            return index >= 0 && index < _events.Count ? _events[index] : null;
        }

        /// <summary>
        /// Asks for the folder and queues the download of the backup for the transfer manager.
        /// </summary>
        public void LauchDownloadFile(BackupFileInfo fileInfo)
        {
            using (var form = new DownloadFileForm())
            {
                form.DownloadFileName = fileInfo.FileName;
                form.DownloadFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (form.ShowDialog(OnBCenterView) != DialogResult.OK)
                {
                    return;
                }

                AdministrationService.Instance.LauchDownloadFile(fileInfo, form.DownloadFilePath);
            }
        }

        /// <summary>
        /// Asks for confirmation and deletes the backup on the server; a "no" gives an aborted status.
        /// </summary>
        public OperationStatus DeleteBackupFileOnServer(BackupFileInfo fileInfo)
        {
            BackupMetaData metaData = fileInfo.BackupMetaData ?? new BackupMetaData();
            using (var form = new DeleteConfirmationForm())
            {
                form.LabelDateValue.Text = AdministrationUIService.GetSmartDateTimeText(fileInfo.ServerCommitDate);
                form.LabelUserValue.Text = metaData.User;
                form.LabelCompanyValue.Text = metaData.CompanyName;
                if (form.ShowDialog(OnBCenterView) != DialogResult.Yes)
                {
                    return new OperationStatus(ErrorStatus.STR_WARNING_OPERATION_ABORTED, ProgressStatus.AllDone);
                }
            }

            return AdministrationService.Instance.DeleteBackupFile(fileInfo);
        }
    }
}
