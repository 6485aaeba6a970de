// Stand-in for the product's installation service, a Windows service that downloads and installs the update packages
// (its client, Valvavel.InstallationService.Client, talks to the one started here). No installer can run here: the
// service downloads a file it is asked for, registers an unpacked package from its update.xml (root Update, attributes
// Name, LdcSectionName, ProductId, Version, MessageBeforeLongRunningUpdate), and records each installation it is asked
// for (Installed), reporting it as succeeded and the product at the package's version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Stubs.InstallationService
{
    public sealed class ServiceUpdate
    {
        public string Id;
        public string ProductId;
        public string Name;
        public string LdcSectionName;
        public string MessageBeforeLongRunningUpdate;
        public string Version;
        public string Folder;
    }

    public sealed class InstallationService
    {
        /// <summary>The service that runs on this machine; null when none was started.</summary>
        public static InstallationService Running { get; private set; }

        public static InstallationService Start()
        {
            return Running = new InstallationService();
        }

        public void Stop()
        {
            if (Running == this)
            {
                Running = null;
            }
        }

        /// <summary>The products on this machine (by product code) and their versions.</summary>
        public Dictionary<string, Version> InstalledVersions { get; } = new Dictionary<string, Version>(StringComparer.OrdinalIgnoreCase);

        public List<ServiceUpdate> Updates { get; } = new List<ServiceUpdate>();

        /// <summary>Updates known for a product that may not be installed yet (product code, name).</summary>
        public Dictionary<string, string> PotentialUpdates { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Whether the customer's products are under the update-guarantee model, and until when.</summary>
        public bool UpdateGuaranteeModel { get; set; }

        public DateTime? EndOfUpdateGuarantee { get; set; }

        /// <summary>The service's log files that go with a feedback.</summary>
        public List<string> FeedbackFiles { get; } = new List<string>();

        /// <summary>The updates whose installation was asked for, in order.</summary>
        public List<ServiceUpdate> Installed { get; } = new List<ServiceUpdate>();

        public event Action<Guid, long, long> DownloadProgress;

        /// <summary>Id, error (null when done), cancelled.</summary>
        public event Action<Guid, Exception, bool> DownloadCompleted;

        public event Action<ServiceUpdate> InstallationCompleted;

        public Guid DownloadFile(Uri url, string destination)
        {
            var id = Guid.NewGuid();
            var client = new WebClient();
            client.DownloadProgressChanged += (s, e) => DownloadProgress?.Invoke(id, e.BytesReceived, e.TotalBytesToReceive);
            client.DownloadFileCompleted += (s, e) =>
            {
                DownloadCompleted?.Invoke(id, e.Error, e.Cancelled);
                client.Dispose();
            };
            client.DownloadFileAsync(url, destination);
            return id;
        }

        public ServiceUpdate AddUpdate(string folder)
        {
            string manifest = Path.Combine(folder, "update.xml");
            if (!File.Exists(manifest))
            {
                throw new InvalidOperationException("No update.xml in " + folder);
            }
            XElement root = XDocument.Load(manifest).Root;
            var update = new ServiceUpdate
            {
                Id = Guid.NewGuid().ToString("B"),
                Folder = folder,
                Name = (string)root.Attribute("Name"),
                LdcSectionName = (string)root.Attribute("LdcSectionName"),
                ProductId = (string)root.Attribute("ProductId"),
                Version = (string)root.Attribute("Version"),
                MessageBeforeLongRunningUpdate = (string)root.Attribute("MessageBeforeLongRunningUpdate")
            };
            lock (Updates)
            {
                Updates.Add(update);
            }
            return update;
        }

        public List<ServiceUpdate> GetUpdates()
        {
            lock (Updates)
            {
                return Updates.ToList();
            }
        }

        public void InstallUpdate(string updateId)
        {
            ServiceUpdate update = GetUpdates().FirstOrDefault(u => u.Id == updateId);
            if (update == null)
            {
                throw new InvalidOperationException("Unknown update " + updateId);
            }
            Installed.Add(update);
            if (!string.IsNullOrEmpty(update.ProductId) && !string.IsNullOrEmpty(update.Version))
            {
                InstalledVersions[update.ProductId] = new Version(update.Version);
            }
            InstallationCompleted?.Invoke(update);
        }

        /// <summary>0.0.0.0 for a product that is not on this machine.</summary>
        public Version GetInstalledVersion(string productCode)
        {
            Version version;
            return InstalledVersions.TryGetValue(productCode, out version) ? version : new Version();
        }
    }
}
