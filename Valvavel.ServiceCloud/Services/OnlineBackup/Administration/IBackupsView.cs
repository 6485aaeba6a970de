/*
 * Backups view contract that reports the selected backup by name and index and signals finished
 * deletions.
 */
using System;
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public interface IBackupsView
    {
        string GetSelectedBackupName();
        int GetSelectedBackupIndex();
        event EventHandler<BackupOperationEventArgs> DeleteBackupCompleted;
    }
}
