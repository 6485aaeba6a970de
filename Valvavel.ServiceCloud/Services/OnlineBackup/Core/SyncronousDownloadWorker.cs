// Own code: runs one download of the Galralia store and reports its progress to the download dialog, which
// can abort it; written from the online-backup service's and the dialog's calls.
using System;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core
{
    public class SyncronousDownloadWorker
    {
        private volatile bool _abortRequested;

        /// <summary>
        /// Percentage done of the running download (0 to 100).
        /// </summary>
        public event EventHandler<System.ComponentModel.ProgressChangedEventArgs> ProgressChanged;

        public IGalraliaOnlineBackupApi GalraliaOnlineBackupApi { get; set; }

        public ActionInfo ActionInfo { get; set; }

        /// <summary>
        /// The command the next progress report answers; Abort stops the download.
        /// </summary>
        public OperationCommand CurrentOperationCommand
        {
            get { return _abortRequested ? OperationCommand.Abort : OperationCommand.Continue; }
            set { _abortRequested = value == OperationCommand.Abort; }
        }

        public bool IsSuccessfull { get; private set; }

        /// <summary>
        /// Downloads ActionInfo's file and returns when it is done, failed or aborted.
        /// </summary>
        public void Run()
        {
            IsSuccessfull = false;
            OperationStatus status = GalraliaOnlineBackupApi.Execute(ActionInfo, ReportProgress);
            IsSuccessfull = status != null && status.ErrorStatus == ErrorStatus.NoError;
        }

        private OperationCommand ReportProgress(ProgressInfo progressInfo)
        {
            var handler = ProgressChanged;
            if (handler != null && progressInfo != null)
            {
                handler(this, new System.ComponentModel.ProgressChangedEventArgs((int)progressInfo.PercentageDone, null));
            }
            return CurrentOperationCommand;
        }
    }
}
