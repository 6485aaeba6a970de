using Galralia.Tallatix;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core
{
    /// <summary>
    /// Runs one download of the Galralia store on its own thread; its progress callback hands back the command
    /// the progress dialog set (abort on cancel).
    /// </summary>
    public class SyncronousDownloadWorker : SimpleWorker
    {
        public IGalraliaOnlineBackupApi GalraliaOnlineBackupApi { get; set; }

        public ActionInfo ActionInfo { get; set; }

        public OperationCommand CurrentOperationCommand { get; set; }

        /// <summary>
        /// Part of the download done, 0 to 100.
        /// </summary>
        public float PercentageDone { get; private set; }

        public bool IsSuccessfull { get; private set; }

        protected override void RunImpl()
        {
            IsSuccessfull = false;
            PercentageDone = 0;
            OperationStatus status = GalraliaOnlineBackupApi.Execute(ActionInfo, OnProgress);
            IsSuccessfull = status.ErrorStatus == ErrorStatus.NoError && status.ProgressStatus == ProgressStatus.AllDone;
        }

        private OperationCommand OnProgress(ProgressInfo progressInfo)
        {
            PercentageDone = progressInfo.PercentageDone;
            PulseWorking();
            return CurrentOperationCommand;
        }
    }
}
