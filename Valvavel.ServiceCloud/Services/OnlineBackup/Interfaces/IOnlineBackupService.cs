using Galralia.Tallatix;
using Valvavel.ServiceCloud.Core;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces
{
    /// <summary>
    /// The online-backup service as the business platform hands it out (service id SIDN0025).
    /// </summary>
    public interface IOnlineBackupService : IService
    {
        IGalraliaOnlineBackupApi CurrentGalraliaApi { get; }

        string OnlineUser { get; set; }

        string OnlineEncryptionPassword { get; set; }

        SessionToken LexSessionToken { get; }

        bool DoBizPlatformLogin();

        bool DownloadBackupFile(string fileName, string destinationPath);

        bool UploadBackupFile(string fullFilePath, BackupFileInfo fileInfo);

        bool ResetCurrentAccount(string newPassphrase);

        bool ChangeEncryptionPassphrase(string newPassphrase, string currentPassphrase);

        bool CheckGalraliaPassword(string currentPassphrase, SessionToken token);

        bool CanUseOnlineBackup();

        bool HasUserChanged();

        bool RestartGalralia();

        bool IsFeatureUsedBefore();
    }
}
