// Own code: the client of the product's installation service (a Windows service), as far as its callers use it (091, 127).
using System;
using System.Collections.Generic;
using Valvavel.InstallationService.Common;

namespace Valvavel.InstallationService.Client
{
    public interface IInstallationServiceClient
    {
        event EventHandler<DownloadProgressEventArgs> DownloadProgress;
        event EventHandler<DownloadCompleteEventArgs> DownloadComplete;
        event EventHandler<DownloadCompleteEventArgs> DownloadFailed;
        event EventHandler<DownloadAuthenticationRequiredEventArgs> DownloadAuthenticationRequired;
        event EventHandler<NotificationConnectionLostEventArgs> NotificationConnectionLost;
        event EventHandler<InstallationProgressEventArgs> InstallationProgress;
        event EventHandler<InstallationCompleteEventArgs> InstallationComplete;
        event EventHandler<InstallationCompleteEventArgs> InstallationFailed;

        Version GetInstalledVersion(string productId);

        Version GetInstalledVersion(Guid msiProductCode);

        Version GetInstalledVersionWixBundle(Guid wixBundleCode);

        IList<IUpdate> GetAvailableUpdatesToInstall();

        IList<IUpdate> GetAvailableUpdates();

        IList<PotentialUpdate> GetPotentialUpdates();

        Guid DownloadFileAsync(Uri url, string destination);

        void RestartDownloadFileAsync(Guid id);

        void CancelDownload(Guid setupCode);

        void AddUpdate(string folder, bool emergencyUpdate, UpdateRight right, UserInteraction interaction);

        void AddPotentialUpdate(Guid setupCode, string name);

        void InstallUpdate(string updateId);

        bool IsInstallationRunning();

        bool UpdateGuaranteeModel(Guid setupCode);

        DateTime? GetEndOfUpdateGuarantee(Guid setupCode);

        IList<string> GetFeedbackFileList();
    }
}
