// Own code: the client of the installation service, a Windows service that downloads and installs the product's
// updates. It talks to the service that runs on this machine (the stand-in Stubs.InstallationService); when none runs,
// every call fails as the client's calls fail when the service does not answer.
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs.InstallationService;
using Valvavel.InstallationService.Common;

namespace Valvavel.InstallationService.Client
{
    public class InstallationServiceClient : IInstallationServiceClient
    {
        public InstallationServiceClient()
        {
        }

        /// <summary>
        /// A client that passes on the service's download and installation events; the service must run.
        /// </summary>
        public InstallationServiceClient(bool subscribeToEvents)
        {
            if (subscribeToEvents)
            {
                Stubs.InstallationService.InstallationService service = Service;
                service.DownloadProgress += (id, done, total) =>
                    DownloadProgress?.Invoke(this, new DownloadProgressEventArgs { Id = id, DownloadedBytes = done, TotalBytes = total });
                service.DownloadCompleted += (id, error, cancelled) =>
                {
                    var args = new DownloadCompleteEventArgs { Id = id, Error = error, Result = cancelled ? ActionResult.Canceled : error != null ? ActionResult.Error : ActionResult.Finished };
                    (error != null ? DownloadFailed : DownloadComplete)?.Invoke(this, args);
                };
                service.InstallationCompleted += update =>
                {
                    IUpdate installed = ToUpdate(update);
                    InstallationProgress?.Invoke(this, new InstallationProgressEventArgs { Update = installed, CurrentTicks = 1, TotalTicks = 1, Action = "Install" });
                    InstallationComplete?.Invoke(this, new InstallationCompleteEventArgs { Update = installed, Result = ActionResult.Succeeded });
                };
            }
        }

        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;
        public event EventHandler<DownloadCompleteEventArgs> DownloadComplete;
        public event EventHandler<DownloadCompleteEventArgs> DownloadFailed;
        public event EventHandler<DownloadAuthenticationRequiredEventArgs> DownloadAuthenticationRequired;
        public event EventHandler<NotificationConnectionLostEventArgs> NotificationConnectionLost;
        public event EventHandler<InstallationProgressEventArgs> InstallationProgress;
        public event EventHandler<InstallationCompleteEventArgs> InstallationComplete;
        public event EventHandler<InstallationCompleteEventArgs> InstallationFailed;

        private static Stubs.InstallationService.InstallationService Service
        {
            get
            {
                Stubs.InstallationService.InstallationService service = Stubs.InstallationService.InstallationService.Running;
                if (service == null)
                {
                    throw NotReachable();
                }
                return service;
            }
        }

        private static IUpdate ToUpdate(ServiceUpdate update)
        {
            return new Update
            {
                UpdateId = update.Id,
                ProductId = update.ProductId,
                Name = update.Name,
                LdcSectionName = update.LdcSectionName,
                MessageBeforeLongRunningUpdate = update.MessageBeforeLongRunningUpdate
            };
        }

        public Version GetInstalledVersion(string productId)
        {
            return Service.GetInstalledVersion(productId);
        }

        public Version GetInstalledVersion(Guid msiProductCode)
        {
            return Service.GetInstalledVersion(msiProductCode.ToString("B"));
        }

        public Version GetInstalledVersionWixBundle(Guid wixBundleCode)
        {
            return Service.GetInstalledVersion(wixBundleCode.ToString("B"));
        }

        public IList<IUpdate> GetAvailableUpdatesToInstall()
        {
            Stubs.InstallationService.InstallationService service = Service;
            return service.GetUpdates().Where(update => !service.Installed.Contains(update)).Select(ToUpdate).ToList();
        }

        public IList<IUpdate> GetAvailableUpdates()
        {
            return Service.GetUpdates().Select(ToUpdate).ToList();
        }

        public IList<PotentialUpdate> GetPotentialUpdates()
        {
            return Service.PotentialUpdates.Keys.Select(code => new PotentialUpdate { ProductId = code }).ToList();
        }

        public Guid DownloadFileAsync(Uri url, string destination)
        {
            return Service.DownloadFile(url, destination);
        }

        public void RestartDownloadFileAsync(Guid id)
        {
            throw new InstallServiceClientException("The download " + id + " is not known to the installation service.", null);
        }

        public void CancelDownload(Guid setupCode)
        {
            throw new InstallServiceClientException("The installation service has no download of " + setupCode.ToString("B") + ".", null);
        }

        public void AddUpdate(string folder, bool emergencyUpdate, UpdateRight right, UserInteraction interaction)
        {
            try
            {
                Service.AddUpdate(folder);
            }
            catch (InvalidOperationException ex)
            {
                throw new InstallationServiceException(ex.Message);
            }
        }

        public void AddPotentialUpdate(Guid setupCode, string name)
        {
            Service.PotentialUpdates[setupCode.ToString("B")] = name;
        }

        public void InstallUpdate(string updateId)
        {
            try
            {
                Service.InstallUpdate(updateId);
            }
            catch (InvalidOperationException ex)
            {
                throw new InstallServiceClientException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The service ends each installation within the call that starts it, so none runs between calls.
        /// </summary>
        public bool IsInstallationRunning()
        {
            return Service.Installed == null;
        }

        public bool UpdateGuaranteeModel(Guid setupCode)
        {
            return Service.UpdateGuaranteeModel;
        }

        public DateTime? GetEndOfUpdateGuarantee(Guid setupCode)
        {
            return Service.EndOfUpdateGuarantee;
        }

        public IList<string> GetFeedbackFileList()
        {
            return Service.FeedbackFiles.ToList();
        }

        private static InstallServiceClientException NotReachable()
        {
            return new InstallServiceClientException("The installation service is not running.", null);
        }
    }
}
