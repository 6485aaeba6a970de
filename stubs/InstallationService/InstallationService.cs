// Stand-in for the product's installation service, a Windows service that downloads and installs the update packages
// (its client, Valvavel.InstallationService.Client, talks to the one started here). No installer can run here: the
// service downloads a file it is asked for, registers an unpacked package from its update.xml (root Update, attributes
// Name, LdcSectionName, ProductId, Version, MessageBeforeLongRunningUpdate), and records each installation it is asked
// for (Installed), reporting it as succeeded and the product at the package's version. Started with a folder, it keeps
// the products' versions, the registered updates and the installations in <folder>/service.xml, as the Windows service
// keeps them between runs: <InstallationService><Product Id="{code}" Version="1.0.0.0"/><Update Id=".." Folder=".."
// Name=".." LdcSectionName=".." ProductId=".." Version=".." Installed="true"/></InstallationService>.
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

        /// <summary>
        /// The service with what it kept in the folder (created if missing) by earlier runs.
        /// </summary>
        public static InstallationService Start(string folder)
        {
            var service = new InstallationService { _stateFile = Path.Combine(folder, "service.xml") };
            Directory.CreateDirectory(folder);
            if (File.Exists(service._stateFile))
            {
                XElement root;
                using (Stream stream = File.OpenRead(service._stateFile))
                {
                    root = XDocument.Load(stream).Root;
                }
                foreach (XElement product in root.Elements("Product"))
                {
                    service.InstalledVersions[(string)product.Attribute("Id")] = new Version((string)product.Attribute("Version"));
                }
                foreach (XElement element in root.Elements("Update"))
                {
                    ServiceUpdate update = ToUpdate(element);
                    update.Id = (string)element.Attribute("Id");
                    update.Folder = (string)element.Attribute("Folder");
                    service.Updates.Add(update);
                    if ((bool?)element.Attribute("Installed") == true)
                    {
                        service.Installed.Add(update);
                    }
                }
            }
            return Running = service;
        }

        private string _stateFile;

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
            ServiceUpdate update;
            using (Stream stream = File.OpenRead(manifest))
            {
                update = ToUpdate(XDocument.Load(stream).Root);
            }
            update.Id = Guid.NewGuid().ToString("B");
            update.Folder = folder;
            lock (Updates)
            {
                Updates.Add(update);
            }
            Save();
            return update;
        }

        private static ServiceUpdate ToUpdate(XElement element)
        {
            return new ServiceUpdate
            {
                Name = (string)element.Attribute("Name"),
                LdcSectionName = (string)element.Attribute("LdcSectionName"),
                ProductId = (string)element.Attribute("ProductId"),
                Version = (string)element.Attribute("Version"),
                MessageBeforeLongRunningUpdate = (string)element.Attribute("MessageBeforeLongRunningUpdate")
            };
        }

        private void Save()
        {
            if (_stateFile == null)
            {
                return;
            }
            var root = new XElement("InstallationService",
                InstalledVersions.Select(product => new XElement("Product", new XAttribute("Id", product.Key), new XAttribute("Version", product.Value))),
                GetUpdates().Select(update => new XElement("Update",
                    new XAttribute("Id", update.Id), new XAttribute("Folder", update.Folder),
                    new XAttribute("Name", update.Name ?? ""), new XAttribute("LdcSectionName", update.LdcSectionName ?? ""),
                    new XAttribute("ProductId", update.ProductId ?? ""), new XAttribute("Version", update.Version ?? ""),
                    update.MessageBeforeLongRunningUpdate == null ? null : new XAttribute("MessageBeforeLongRunningUpdate", update.MessageBeforeLongRunningUpdate),
                    new XAttribute("Installed", Installed.Contains(update)))));
            root.Save(_stateFile);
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
            Save();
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
