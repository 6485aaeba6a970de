using System;
using System.IO;
using System.Linq;
using Galralia.Tallatix;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The online backup (135 library, 101 service) as the platform hands it out, against the cloud stand-in
    /// (see ServiceCloudStandIn) and the storage stand-in (stubs/OnlineBackupServer) on free ports.
    /// </summary>
    public class OnlineBackupTests : ServiceCloudStandIn, IDisposable
    {
        private const long Quota = 10 * 1024 * 1024;
        private readonly OnlineBackupServer.StorageServer _storage;
        private readonly int _storagePort;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "onlinebackup-" + Guid.NewGuid().ToString("N"));

        public OnlineBackupTests()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            _storagePort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _storage = new OnlineBackupServer.StorageServer(_storagePort, Quota, Server.UserOf);
            Internals.SetCustom(true, "127.0.0.1", _storagePort);
            Directory.CreateDirectory(Path.Combine(_folder, "data"));
            Directory.CreateDirectory(Path.Combine(_folder, "restore"));
        }

        public new void Dispose()
        {
            _storage.Dispose();
            Directory.Delete(_folder, true);
            base.Dispose();
        }

        // The service is ordered (the billing stand-in's own call), the user logs on once with e-mail and password; the
        // service then signs in with the product's certificate.
        private IOnlineBackupService SignedInService()
        {
            Server.Subscribe("SIDN0025");
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            Platform.LogOnWithUser("anna@example.org", "geheim");
            var service = (IOnlineBackupService)Platform.GetService("SIDN0025");
            Assert.True(service.DoBizPlatformLogin());
            Assert.Equal("anna@example.org", service.OnlineUser);
            service.OnlineEncryptionPassword = "Kennwort1";
            return service;
        }

        private static OperationStatus Execute(IGalraliaOnlineBackupApi api, FileActionType action, string folder, string file)
        {
            return api.Execute(new ActionInfo(action, folder, file, new BackupMetaData()), info => OperationCommand.Continue);
        }

        [Fact]
        public void HostRefusesAWrongPassword()
        {
            string output = ServiceCloudComWrapperTests.RunHost("onlinebackup com " + ServiceCloudStandIn.Port + " " + _storagePort + " anna@example.org falsch Kennwort1", Path.Combine(_folder, "host"), 1);

            Assert.Contains("Refused: Client$UserPasswordWrong$", output);
            Assert.DoesNotContain("CanUse=", output);
        }

        [Fact]
        public void ServiceNotOrderedIsRefused()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            Platform.LogOnWithUser("anna@example.org", "geheim");
            var administration = new Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper.ComAdministration();

            Assert.False(administration.CanUseOnlineBackupService());
            Assert.False(administration.OnlineBackupService.DoBizPlatformLogin());
        }

        [Fact]
        public void BackupListRestoreDeleteAndQuota()
        {
            string data = Path.Combine(_folder, "data");
            var random = new Random(7);
            var big = new byte[300000];
            random.NextBytes(big);
            File.WriteAllBytes(Path.Combine(data, "Firma1.zip"), big);
            File.WriteAllText(Path.Combine(data, "notiz.txt"), "Sicherung vom Montag");
            IGalraliaOnlineBackupApi api = SignedInService().CurrentGalraliaApi;

            foreach (string file in Directory.GetFiles(data))
            {
                Assert.Equal(ErrorStatus.NoError, Execute(api, FileActionType.Backup, data, Path.GetFileName(file)).ErrorStatus);
            }

            var backups = api.GetListOfCompletedBackups();
            Assert.Equal(new[] { "Firma1.zip", "notiz.txt" }, backups.Select(b => b.FileName).OrderBy(n => n));
            Assert.Equal(300000, backups.Single(b => b.FileName == "Firma1.zip").Bytes);

            string restore = Path.Combine(_folder, "restore");
            OperationStatus restored = Execute(api, FileActionType.Download, restore, "Firma1.zip");
            Assert.Equal(ErrorStatus.NoError, restored.ErrorStatus);
            Assert.Equal(big, File.ReadAllBytes(Path.Combine(restore, "Firma1.zip")));

            StoreInfo store = api.GetStoreInfo();
            Assert.Equal(Quota, store.BytesTotal);
            Assert.True(store.BytesUsed > 300000 && store.BytesUsed < 301000);

            Assert.Equal(ErrorStatus.NoError, Execute(api, FileActionType.Delete, string.Empty, "Firma1.zip").ErrorStatus);
            Assert.Equal(new[] { "notiz.txt" }, api.GetListOfCompletedBackups().Select(b => b.FileName));
            Assert.True(api.GetStoreInfo().BytesUsed < 100);
        }

        [Fact]
        public void HostSignsInListsAndRestoresThroughTheComFacade()
        {
            string data = Path.Combine(_folder, "data");
            File.WriteAllText(Path.Combine(data, "Lohn.dat"), "Lohnabrechnung Mai");
            IGalraliaOnlineBackupApi api = SignedInService().CurrentGalraliaApi;
            Assert.Equal(ErrorStatus.NoError, Execute(api, FileActionType.Backup, data, "Lohn.dat").ErrorStatus);

            string restore = Path.Combine(_folder, "restore");
            // The user has agreed to the data processing (the facade signs in only then).
            new Lannetra.Components.AVVApprovement.AVVApprovementPersistence(new Uri("http://download.example/pub/service/dsgvo/DatensicherungOnline.html"))
                .SetApprovementValue(Lannetra.Components.AVVApprovement.AVVApprovement.AvvId);
            // Mono writes a registry change to its file only seconds later; the host's process reads the file.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Tallatix\AVVApprovement"))
            {
                key.Flush();
            }
            string output = ServiceCloudComWrapperTests.RunHost("onlinebackup com " + Port + " " + _storagePort
                + " anna@example.org geheim Kennwort1 restore Lohn.dat " + restore, Path.Combine(_folder, "host"));

            Assert.Contains("SignedIn=True", output);
            Assert.Contains("User=anna@example.org", output);
            Assert.Contains("KeyOK=True", output);
            Assert.Contains("UsedBefore=True", output);
            Assert.Contains("Restored=Lohn.dat True", output);
            Assert.Contains("Backup=Lohn.dat 18", output);
            Assert.Equal("Lohnabrechnung Mai", File.ReadAllText(Path.Combine(restore, "Lohn.dat")));
        }

        [Fact]
        public void EqualPlainBlocksGoOutAsDifferentCipherBlocksAndRestoreExactly()
        {
            string data = Path.Combine(_folder, "data");
            File.WriteAllBytes(Path.Combine(data, "leer.dat"), new byte[8192]);
            IGalraliaOnlineBackupApi api = SignedInService().CurrentGalraliaApi;

            Assert.Equal(ErrorStatus.NoError, Execute(api, FileActionType.Backup, data, "leer.dat").ErrorStatus);

            // What the storage keeps of the file: its blocks are (nearly) all different.
            var accounts = (System.Collections.IDictionary)typeof(OnlineBackupServer.StorageServer)
                .GetField("_accounts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(_storage);
            object folder = accounts.Values.Cast<object>().Single().GetType().GetField("Folder").GetValue(accounts.Values.Cast<object>().Single());
            byte[] stored = ((System.Collections.IDictionary)folder.GetType().GetField("Blobs").GetValue(folder)).Values.Cast<byte[]>().Single();
            Assert.True(stored.Length >= 8192);
            int distinct = Enumerable.Range(0, stored.Length / 16).Select(i => Convert.ToBase64String(stored, i * 16, 16)).Distinct().Count();
            Assert.True(distinct >= 510, distinct + " different cipher blocks");

            Assert.Equal(ErrorStatus.NoError, Execute(api, FileActionType.Download, Path.Combine(_folder, "restore"), "leer.dat").ErrorStatus);
            Assert.Equal(new byte[8192], File.ReadAllBytes(Path.Combine(_folder, "restore", "leer.dat")));
        }

        [Fact]
        public void StoreRefusesABackupOverTheQuotaAndAWrongPassphrase()
        {
            string data = Path.Combine(_folder, "data");
            File.WriteAllBytes(Path.Combine(data, "gross.zip"), new byte[Quota + 1]);
            IOnlineBackupService service = SignedInService();

            Assert.Equal(ErrorStatus.StoreExceeded, Execute(service.CurrentGalraliaApi, FileActionType.Backup, data, "gross.zip").ErrorStatus);
            Assert.Empty(service.CurrentGalraliaApi.GetListOfCompletedBackups());
            Assert.True(service.CheckGalraliaPassword("Kennwort1", service.LexSessionToken));
            Assert.False(service.CheckGalraliaPassword("Kennwort2", service.LexSessionToken));
        }

        [Fact]
        public void RestoreOfAMissingBackupFails()
        {
            IGalraliaOnlineBackupApi api = SignedInService().CurrentGalraliaApi;

            OperationStatus status = Execute(api, FileActionType.Download, Path.Combine(_folder, "restore"), "gibtsnicht.zip");

            Assert.NotEqual(ErrorStatus.NoError, status.ErrorStatus);
            Assert.False(File.Exists(Path.Combine(_folder, "restore", "gibtsnicht.zip")));
        }
    }
}
