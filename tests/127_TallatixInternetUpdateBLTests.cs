using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Win32;
using Stubs.UpdateServer;
using Tallatix.InternetUpdate.BL;
using Tallatix.InternetUpdate.BL.Configuration;
using Tallatix.InternetUpdate.Core;
using Xunit;

namespace Tests
{
    public class InternetUpdateTests
    {
        private const string RegUpdateManager = @"Software\Tallatix\Gemeinsame Dateien\Update Manager";
        private static readonly string SetupContent = RandomLetters(4000);

        private static string RandomLetters(int count)
        {
            var random = new Random(31);
            return new string(Enumerable.Range(0, count).Select(i => (char)('a' + random.Next(26))).ToArray());
        }

        private static readonly Guid ProductCode = new Guid("6b0c1d52-6f3e-4b59-9a1e-3b2f4c5d6e7f");

        /// <summary>
        /// A product with an LDC file on this machine, registered as the update manager reads it, and the update
        /// server stand-in offering a newer LDC that names one package (setup.msi and update.xml zipped).
        /// </summary>
        private sealed class UpdateSite : IDisposable
        {
            public readonly string Product = "Produkt" + Guid.NewGuid().ToString("N");
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "iu" + Guid.NewGuid().ToString("N"));
            public readonly UpdateServer Server;
            public readonly Stubs.InstallationService.InstallationService Service = Stubs.InstallationService.InstallationService.Start();
            public readonly string LocalLdc;

            public UpdateSite(bool corruptPackage = false, string manifestSection = "Update2")
            {
                string served = Path.Combine(Dir, "server", "updates");
                Directory.CreateDirectory(served);
                Directory.CreateDirectory(Path.Combine(Dir, "client"));
                Server = new UpdateServer(Path.Combine(Dir, "server"));
                string redirUrl = Server.BaseAddress + "updates/";
                LocalLdc = Path.Combine(Dir, "client", "product.ldc");
                File.WriteAllText(LocalLdc, "[Header]\r\nRedirURL=" + redirUrl + "\r\nTryDelayMS=10\r\n");
                File.WriteAllText(Path.Combine(served, "product.ldc"),
                    "[Header]\r\nRedirURL=" + redirUrl + "\r\nSource=Legacy\r\nTryDelayMS=10\r\n[~LDC_Start]\r\n" +
                    "[Update2]\r\nFile=package.zip\r\nName=Programm 2.0\r\nInfoText=Neue Version\r\nSize=100\r\nVersion=2.0.0.0\r\n" +
                    "MSIProductCode=" + ProductCode.ToString("B") + "\r\nBuildDate=20261201\r\n[~LDC_End]\r\n");
                string package = Path.Combine(served, "package.zip");
                using (ZipArchive zip = ZipFile.Open(package, ZipArchiveMode.Create))
                {
                    using (var writer = new StreamWriter(zip.CreateEntry("update.xml", CompressionLevel.NoCompression).Open()))
                    {
                        writer.Write("<Update Name=\"Programm 2.0\" LdcSectionName=\"" + manifestSection + "\" ProductId=\"" + ProductCode.ToString("B") + "\" Version=\"2.0.0.0\" />");
                    }
                    using (var writer = new StreamWriter(zip.CreateEntry("setup.msi").Open()))
                    {
                        writer.Write(SetupContent);
                    }
                }
                if (corruptPackage)
                {
                    // One byte of setup.msi's packed data flipped, as a broken transfer leaves it.
                    byte[] data = File.ReadAllBytes(package);
                    int at = IndexOf(data, System.Text.Encoding.ASCII.GetBytes("setup.msi")) + 500;
                    data[at] ^= 0x01;
                    File.WriteAllBytes(package, data);
                }
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegUpdateManager + @"\LDC\" + Product))
                {
                    key.SetValue("LDCFile", LocalLdc);
                    key.SetValue("Name", "Programm");
                    key.SetValue("LocalUrl", "");
                    key.SetValue("Push", "1");
                    key.Flush();
                }

                var config = (ConfigManager)ConfigManager.Instance;
                config.OpenConfigFile();
                config.CreateWebAccess();
            }

            private static int IndexOf(byte[] data, byte[] part)
            {
                for (int i = 0; i + part.Length <= data.Length; i++)
                {
                    if (data.Skip(i).Take(part.Length).SequenceEqual(part))
                    {
                        return i;
                    }
                }
                return -1;
            }

            public DownloadManager SearchUpdates()
            {
                Service.InstalledVersions[ProductCode.ToString("B")] = new Version(1, 0, 0, 0);
                var manager = new DownloadManager();
                Assert.True(manager.CheckForUpdates(Product, new ContextMode(null),
                    new Dictionary<ServerSource, bool> { { ServerSource.Legacy, true }, { ServerSource.Cloud, true } }));
                return manager;
            }

            public IDownloadItem Download(DownloadManager manager, bool expectError = false)
            {
                var done = new ManualResetEventSlim();
                string error = null;
                manager.DownloadAndUnzipCompleted += (s, e) => done.Set();
                manager.DownloadError += (s, e) => { error = e.ErrorText; done.Set(); };
                IDownloadItem item = manager.GetDownloadItems().Single();
                Assert.True(manager.Download(new[] { item }, new ContextMode(null)));
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
                Assert.Equal(expectError, error != null);
                return item;
            }

            public void Dispose()
            {
                Server.Dispose();
                Service.Stop();
                Registry.LocalMachine.DeleteSubKeyTree(RegUpdateManager + @"\LDC\" + Product, false);
                Directory.Delete(Dir, true);
            }
        }

        [Fact]
        public void DownloadedLdcFileIsCheckedForUrlAndCompleteness()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "[Header]\r\nRedirURL=http://127.0.0.1:8080/updates/\r\nTryDelayMS=500;2000\r\n[~LDC_Start]\r\nFile1=setup.msi\r\n[~LDC_End]\r\n");
                Assert.False(LDCFileValidation.IsLdcCorrupted(new LDCFile(path)));

                // Item sections whose names fill more than the first 1024-byte buffer.
                File.WriteAllText(path, "[Header]\r\nRedirURL=http://127.0.0.1:8080/updates/\r\n[~LDC_Start]\r\n" +
                    string.Concat(Enumerable.Range(1, 100).Select(i => "[Update" + i + "_Programm]\r\nFile=u" + i + ".zip\r\n")) + "[~LDC_End]\r\n");
                Assert.False(LDCFileValidation.IsLdcCorrupted(new LDCFile(path)));

                // Cut off before its end section, as an interrupted download leaves it.
                File.WriteAllText(path, "[Header]\r\nRedirURL=http://127.0.0.1:8080/updates/\r\n[~LDC_Start]\r\nFile1=setup.msi\r\n");
                Assert.True(LDCFileValidation.IsLdcCorrupted(new LDCFile(path)));

                File.WriteAllText(path, "[Header]\r\nRedirURL=not a url\r\n");
                Assert.True(LDCFileValidation.IsLdcCorrupted(new LDCFile(path)));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void UpdateSearchFetchesTheFeedAndListsItsUpdates()
        {
            using (var site = new UpdateSite())
            {
                DownloadManager manager = site.SearchUpdates();

                IDownloadItem item = manager.GetDownloadItems().Single();
                Assert.Equal("Update2", item.Section);
                Assert.Equal("Programm 2.0", item.Name);
                Assert.Equal(site.Server.BaseAddress + "updates/package.zip", item.Url);
                Assert.Equal(DOWNLOAD_ITEM_STATE.STATE_AVAILABLE, item.State);
                // The served LDC replaced the local one; the former one is kept in save/.
                Assert.Contains("[Update2]", File.ReadAllText(site.LocalLdc));
                Assert.True(File.Exists(Path.Combine(site.Dir, "client", "save", "product.ldc")));
            }
        }

        [Fact]
        public void DownloadUnpacksAPackageWhoseChecksumsMatchAndRefusesACorruptedOne()
        {
            using (var site = new UpdateSite())
            {
                DownloadManager manager = site.SearchUpdates();
                IDownloadItem item = site.Download(manager);

                Assert.Equal(DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED, item.State);
                Assert.Equal(SetupContent, File.ReadAllText(Path.Combine(item.UnzipFolder, "setup.msi")));
                // The installation service was told of the unpacked update.
                Assert.Equal("Update2", manager.FindUpdateForDownloadItem(item).LdcSectionName);
            }
            using (var site = new UpdateSite(corruptPackage: true))
            {
                DownloadManager manager = site.SearchUpdates();
                IDownloadItem item = site.Download(manager, expectError: true);

                Assert.Equal(DOWNLOAD_ITEM_STATE.STATE_DOWNLOAD_ERROR, item.State);
                Assert.False(File.Exists(Path.Combine(item.UnzipFolder, "setup.msi")));
                Assert.Null(manager.FindUpdateForDownloadItem(item));
            }
        }

        [Fact]
        public void DownloadEndsInAnErrorWhenTheInstallationServiceCannotReadTheUnpackedUpdate()
        {
            // The package's update.xml is no well-formed XML (a '<' in an attribute).
            using (var site = new UpdateSite(manifestSection: "Update<2"))
            {
                DownloadManager manager = site.SearchUpdates();
                IDownloadItem item = site.Download(manager, expectError: true);

                Assert.Equal(DOWNLOAD_ITEM_STATE.STATE_DOWNLOAD_ERROR, item.State);
            }
        }

        private static InstallationFinishedEventArgs Install(DownloadManager manager, IDownloadItem item)
        {
            InstallationFinishedEventArgs finished = null;
            var done = new ManualResetEventSlim();
            manager.InstallationManager.InstallationFinished += (s, e) => { finished = e; done.Set(); };
            manager.InstallationManager.InstallUpdates(new[] { item }, false);
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            return finished;
        }

        [Fact]
        public void DownloadedUpdateIsInstalledByTheInstallationService()
        {
            using (var site = new UpdateSite())
            {
                DownloadManager manager = site.SearchUpdates();
                IDownloadItem item = site.Download(manager);

                InstallationFinishedEventArgs finished = Install(manager, item);

                Assert.True(finished.Succeeded);
                Assert.Equal(DOWNLOAD_ITEM_STATE.STATE_INSTALLED, item.State);
                Assert.Equal("Update2", site.Service.Installed.Single().LdcSectionName);
                Assert.Equal(new Version(2, 0, 0, 0), site.Service.GetInstalledVersion(ProductCode.ToString("B")));
                Assert.Empty(site.Server.Feedbacks);
            }
        }

        [Fact]
        public void InstallationSendsFeedbackWhenTheUserAllowsIt()
        {
            using (var site = new UpdateSite())
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegUpdateManager))
            {
                key.SetValue("SendFeedback", "1");
                key.SetValue("FeedbackUrl", site.Server.BaseAddress + "feedback");
                try
                {
                    DownloadManager manager = site.SearchUpdates();
                    Install(manager, site.Download(manager));
                    // The feedback is sent after the installation was reported.
                    for (int i = 0; i < 100 && site.Server.Feedbacks.Count == 0; i++)
                    {
                        Thread.Sleep(100);
                    }

                    XElement feedback = XElement.Parse(site.Server.Feedbacks.Single());
                    Assert.Equal("LisaFeedback", (string)feedback.Attribute("Type"));
                    XElement entry = feedback.Element("Entry");
                    Assert.Equal("Succeeded", (string)entry.Element("Result"));
                    Assert.Equal("Invoke", (string)entry.Element("Operation"));
                    Assert.Contains("Update2", (string)entry.Element("ErrorDescription"));
                }
                finally
                {
                    key.DeleteValue("SendFeedback");
                    key.DeleteValue("FeedbackUrl");
                }
            }
        }

        /// <summary>
        /// Runs examples/Host's update area, {0} in the arguments standing for the product (MONO_IOMAP=all; the installation service's state under the site's folder);
        /// returns the exit code, standard output and standard error.
        /// </summary>
        private static int RunUpdateArea(UpdateSite site, string arguments, out string output, out string errors)
        {
            string host = Path.GetFullPath(Path.Combine(typeof(InternetUpdateTests).Assembly.Location, "../../../../../examples/Host/bin/Release/net48/Host.exe"));
            var start = new ProcessStartInfo("mono", "\"" + host + "\" update " + string.Format(arguments, site.Product))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8
            };
            start.EnvironmentVariables["LANG"] = "C.UTF-8";
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(site.Dir, "data");
            using (Process process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(90000), output);
                errors = error.Result;
                return process.ExitCode;
            }
        }

        private static void MarkInstalled(UpdateSite site, string version)
        {
            string folder = Path.Combine(site.Dir, "data", "Tallatix", "InstallationService");
            Directory.CreateDirectory(folder);
            new XElement("InstallationService", new XElement("Product", new XAttribute("Id", ProductCode.ToString("B")), new XAttribute("Version", version)))
                .Save(Path.Combine(folder, "service.xml"));
        }

        [Fact]
        public void HostAreaListsDownloadsAndInstallsInRunsOfItsOwn()
        {
            using (var site = new UpdateSite())
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegUpdateManager))
            {
                key.SetValue("SendFeedback", "1");
                key.SetValue("FeedbackUrl", site.Server.BaseAddress + "feedback");
                key.Flush();
                try
                {
                    MarkInstalled(site, "1.0.0.0");
                    string output, errors;
                    Assert.Equal(0, RunUpdateArea(site, "list {0}", out output, out errors));
                    Assert.Contains("Update2 | Programm 2.0 | 2.0.0.0 | STATE_AVAILABLE | " + site.Server.BaseAddress + "updates/package.zip", output);

                    Assert.Equal(0, RunUpdateArea(site, "download {0} Update2", out output, out errors));
                    Assert.Contains("progress 100%", output);
                    Assert.EndsWith("Update2: STATE_DOWNLOADED", output.TrimEnd());
                    Assert.Equal(SetupContent, File.ReadAllText(Path.Combine(site.Dir, "client", "download", "package", "setup.msi")));

                    // A later run installs the package that the service registered in the earlier one.
                    Assert.Equal(0, RunUpdateArea(site, "install {0} Update2", out output, out errors));
                    Assert.Contains("installation succeeded", output);
                    Assert.EndsWith("Update2: STATE_INSTALLED", output.TrimEnd());
                    Assert.Equal("Succeeded", (string)XElement.Parse(site.Server.Feedbacks.Single()).Element("Entry").Element("Result"));

                    // Now at the update's version, the product has no updates left.
                    Assert.Equal(0, RunUpdateArea(site, "list {0}", out output, out errors));
                    Assert.DoesNotContain("Update2", output);
                }
                finally
                {
                    key.DeleteValue("SendFeedback");
                    key.DeleteValue("FeedbackUrl");
                }
            }
        }

        [Fact]
        public void HostAreaEndsACorruptPackageInTheChecksumErrorAndRefusesUnknownUpdates()
        {
            using (var site = new UpdateSite(corruptPackage: true))
            {
                MarkInstalled(site, "1.0.0.0");
                string output, errors;
                Assert.Equal(1, RunUpdateArea(site, "download {0} Update2", out output, out errors));
                Assert.Contains("Update2: STATE_DOWNLOAD_ERROR", output);
                Assert.Contains("Checksum mismatch in setup.msi", errors);
                // Nothing of the package is left unpacked, so the next run neither lists it as downloaded nor installs it.
                Assert.False(Directory.Exists(Path.Combine(site.Dir, "client", "download", "package")));
                Assert.Equal(1, RunUpdateArea(site, "install {0} Update2", out output, out errors));
                Assert.EndsWith("Update2: STATE_AVAILABLE", output.TrimEnd());

                Assert.Equal(1, RunUpdateArea(site, "download {0} Update3", out output, out errors));
                Assert.Contains("no update Update3", output);
            }
            // A package whose manifest names another update: the service knows none for the section, and installing is refused.
            using (var site = new UpdateSite(manifestSection: "Update7"))
            {
                MarkInstalled(site, "1.0.0.0");
                string output, errors;
                Assert.Equal(0, RunUpdateArea(site, "download {0} Update2", out output, out errors));
                Assert.Equal(1, RunUpdateArea(site, "install {0} Update2", out output, out errors));
                Assert.Contains("installation failed: Die Installation von Updates kann nicht gestartet werden. Der Tallatix Update Service hat kein Update für die Section Update2", output);
                Assert.EndsWith("Update2: STATE_INSTALL_ERROR (Die Installation von Updates kann nicht gestartet werden.)", output.TrimEnd());
            }
        }
    }
}
