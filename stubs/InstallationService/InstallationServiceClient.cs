// Stand-in for the product's installation service (a Windows service that downloads and installs the update packages)
// and its client library Valvavel.InstallationService.Client/.Common. No service or installer can run here: this
// client downloads a file it is asked for, reads the package manifest (update.xml) of a folder it is given, and
// records each installation it is asked for (Installed), reporting it as succeeded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Valvavel.InstallationService.Common;

namespace Valvavel.InstallationService.Common
{
    public enum ActionResult
    {
        Finished,
        Canceled,
        Error,
        Succeeded,
        RestartRequired,
        Failed,
        Cancelled,
        ApplicationNotFoundVersionMissmatch,
        NotYetImplemented,
        NotApplicable,
        NotExecuted
    }

    public enum UpdateRight
    {
        UpdateAllowed
    }

    public enum UserInteraction
    {
        AutomaticInstallation
    }

    public interface IUpdate
    {
        Guid UpdateId { get; }
        string Name { get; }
        string LdcSectionName { get; }
        string MessageBeforeLongRunningUpdate { get; }
    }

    public class Update : IUpdate
    {
        public Guid UpdateId { get; set; }
        public string Name { get; set; }
        public string LdcSectionName { get; set; }
        public string MessageBeforeLongRunningUpdate { get; set; }
        public string Folder { get; set; }

        public override string ToString()
        {
            return Name + " (" + LdcSectionName + ", " + UpdateId + ")";
        }
    }

    public class DownloadCompleteEventArgs : EventArgs
    {
        public Guid Id { get; set; }
        public ActionResult Result { get; set; }
        public Exception Error { get; set; }
    }

    public class DownloadProgressEventArgs : EventArgs
    {
        public Guid Id { get; set; }
        public long DownloadedBytes { get; set; }
        public long TotalBytes { get; set; }
    }

    public class DownloadAuthenticationRequiredEventArgs : EventArgs
    {
        public Guid Id { get; set; }
        public Uri Url { get; set; }
        public NetworkCredential ProxyCredentials { get; set; }
    }

    public class NotificationConnectionLostEventArgs : EventArgs
    {
    }

    public class InstallationProgressEventArgs : EventArgs
    {
        public IUpdate Update { get; set; }
        public ulong CurrentTicks { get; set; }
        public ulong TotalTicks { get; set; }
        public string Action { get; set; }
    }

    public class InstallationCompleteEventArgs : EventArgs
    {
        public IUpdate Update { get; set; }
        public ActionResult Result { get; set; }
        public Exception Error { get; set; }
    }

    public class InstallationServiceException : Exception
    {
        public InstallationServiceException(string message) : base(message)
        {
        }
    }
}

namespace Valvavel.InstallationService.Client
{
    public class InstallServiceClientException : Exception
    {
        public InstallServiceClientException(string message) : base(message)
        {
        }

        public string ErrorMessage
        {
            get { return Message; }
        }
    }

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

        Guid DownloadFileAsync(Uri url, string destination);
        void RestartDownloadFileAsync(Guid id);
        void CancelDownload(Guid setupCode);
        void AddUpdate(string folder, bool emergencyUpdate, UpdateRight right, UserInteraction interaction);
        void AddPotentialUpdate(Guid setupCode, string name);
        IList<IUpdate> GetAvailableUpdates();
        void InstallUpdate(Guid updateId);
        bool IsInstallationRunning();
        bool UpdateGuaranteeModel(Guid setupCode);
        DateTime? GetEndOfUpdateGuarantee(Guid setupCode);
        Version GetInstalledVersion(Guid msiProductCode);
        Version GetInstalledVersionWixBundle(Guid wixBundleCode);
        IList<string> GetFeedbackFileList();
    }

    public class InstallationServiceClient : IInstallationServiceClient
    {
        private readonly List<Update> _updates = new List<Update>();

        public InstallationServiceClient(bool subscribe)
        {
        }

        /// <summary>The updates whose installation was asked for, in order.</summary>
        public List<IUpdate> Installed { get; } = new List<IUpdate>();

        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;
        public event EventHandler<DownloadCompleteEventArgs> DownloadComplete;
        public event EventHandler<DownloadCompleteEventArgs> DownloadFailed;
        public event EventHandler<DownloadAuthenticationRequiredEventArgs> DownloadAuthenticationRequired;
        public event EventHandler<NotificationConnectionLostEventArgs> NotificationConnectionLost;
        public event EventHandler<InstallationProgressEventArgs> InstallationProgress;
        public event EventHandler<InstallationCompleteEventArgs> InstallationComplete;
        public event EventHandler<InstallationCompleteEventArgs> InstallationFailed;

        public Guid DownloadFileAsync(Uri url, string destination)
        {
            var id = Guid.NewGuid();
            var client = new WebClient();
            client.DownloadProgressChanged += (s, e) => DownloadProgress?.Invoke(this, new DownloadProgressEventArgs { Id = id, DownloadedBytes = e.BytesReceived, TotalBytes = e.TotalBytesToReceive });
            client.DownloadFileCompleted += (s, e) =>
            {
                var args = new DownloadCompleteEventArgs { Id = id, Error = e.Error, Result = e.Cancelled ? ActionResult.Canceled : e.Error != null ? ActionResult.Error : ActionResult.Finished };
                (e.Error != null ? DownloadFailed : DownloadComplete)?.Invoke(this, args);
                client.Dispose();
            };
            client.DownloadFileAsync(url, destination);
            return id;
        }

        public void RestartDownloadFileAsync(Guid id)
        {
        }

        public void CancelDownload(Guid setupCode)
        {
        }

        /// <summary>Registers the package unpacked in folder; its update.xml (root Update, attributes Name,
        /// LdcSectionName, MessageBeforeLongRunningUpdate) describes it.</summary>
        public void AddUpdate(string folder, bool emergencyUpdate, UpdateRight right, UserInteraction interaction)
        {
            string manifest = Path.Combine(folder, "update.xml");
            if (!File.Exists(manifest))
            {
                throw new InstallationServiceException("No update.xml in " + folder);
            }
            XElement root = XDocument.Load(manifest).Root;
            lock (_updates)
            {
                _updates.Add(new Update
                {
                    UpdateId = Guid.NewGuid(),
                    Folder = folder,
                    Name = (string)root.Attribute("Name"),
                    LdcSectionName = (string)root.Attribute("LdcSectionName"),
                    MessageBeforeLongRunningUpdate = (string)root.Attribute("MessageBeforeLongRunningUpdate")
                });
            }
        }

        public void AddPotentialUpdate(Guid setupCode, string name)
        {
        }

        public IList<IUpdate> GetAvailableUpdates()
        {
            lock (_updates)
            {
                return _updates.Cast<IUpdate>().ToList();
            }
        }

        public void InstallUpdate(Guid updateId)
        {
            IUpdate update;
            lock (_updates)
            {
                update = _updates.FirstOrDefault(u => u.UpdateId == updateId);
            }
            if (update == null)
            {
                throw new InstallServiceClientException("Unknown update " + updateId);
            }
            Installed.Add(update);
            InstallationProgress?.Invoke(this, new InstallationProgressEventArgs { Update = update, CurrentTicks = 1, TotalTicks = 1, Action = "Install" });
            InstallationComplete?.Invoke(this, new InstallationCompleteEventArgs { Update = update, Result = ActionResult.Succeeded });
        }

        public bool IsInstallationRunning()
        {
            return false;
        }

        public bool UpdateGuaranteeModel(Guid setupCode)
        {
            return false;
        }

        public DateTime? GetEndOfUpdateGuarantee(Guid setupCode)
        {
            return null;
        }

        /// <summary>The products on this machine and their versions (0.0.0.0 for one that is not there).</summary>
        public Dictionary<Guid, Version> InstalledVersions { get; } = new Dictionary<Guid, Version>();

        public Version GetInstalledVersion(Guid msiProductCode)
        {
            Version version;
            return InstalledVersions.TryGetValue(msiProductCode, out version) ? version : new Version();
        }

        public Version GetInstalledVersionWixBundle(Guid wixBundleCode)
        {
            return GetInstalledVersion(wixBundleCode);
        }

        public IList<string> GetFeedbackFileList()
        {
            return new List<string>();
        }
    }
}
