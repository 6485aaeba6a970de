// Own code: the result of an operation on a backup of the backups view (e.g. its delete), written from its callers.
using System;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public class BackupOperationEventArgs : EventArgs
    {
        public BackupOperationEventArgs(BackupFileInfo backupFileInfo, OperationStatus operationStatus)
        {
            BackupFileInfo = backupFileInfo;
            OperationStatus = operationStatus;
        }

        public BackupFileInfo BackupFileInfo { get; private set; }

        public OperationStatus OperationStatus { get; private set; }
    }
}
