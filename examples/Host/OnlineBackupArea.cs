using System;
using System.IO;
using Galralia.Tallatix;
using Valvavel.ServiceCloud.ComWrapper;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper;

namespace Host
{
    /// <summary>
    /// onlinebackup server [cloudPort] [storagePort] [e-mail password]: runs the service-cloud stand-in and the backup
    /// storage stand-in (which asks the first who a token is) on 127.0.0.1 until standard input ends.
    /// onlinebackup com &lt;cloudPort&gt; &lt;storagePort&gt; &lt;e-mail&gt; &lt;password&gt; &lt;passphrase&gt; [upload &lt;file&gt;]
    /// [restore &lt;name&gt; &lt;folder&gt;]: the native product's part for the COM facade (ComAdministration): it connects
    /// the platform at its start, the user logs on once with e-mail and password, then it asks the facade as its
    /// COM clients do: may the service be used (else it prints the refusal and ends), signed in, the user, the encryption key, the backups and the store; an upload is queued for
    /// the transfer manager, a restore shows the download dialog. The library finds the storage by the appSettings
    /// key "GalraliaBaseUrl" (Host.exe.config: port 18735); the port given moves it.
    /// </summary>
    public static class OnlineBackupArea
    {
        public static int Run(string[] args)
        {
            if (args.Length > 0 && args[0] == "server")
            {
                using (var cloud = new CloudServer.CloudServer(args.Length > 1 ? int.Parse(args[1]) : 18734, System.Configuration.ConfigurationManager.AppSettings["CloudServerAccounts"]))
                using (var storage = new OnlineBackupServer.StorageServer(args.Length > 2 ? int.Parse(args[2]) : 18735, 1024L * 1024 * 1024, cloud.UserOf))
                {
                    if (args.Length > 4)
                    {
                        cloud.AddUser(args[3], args[4]);
                    }
                    Console.WriteLine("service cloud on " + cloud.BaseUrl + ", backup storage on " + storage.BaseUrl);
                    while (Console.In.ReadLine() != null)
                    {
                    }
                }
                return 0;
            }
            if (args.Length < 6 || args[0] != "com")
            {
                Console.Error.WriteLine("usage: onlinebackup server [cloudPort] [storagePort] [e-mail password] | onlinebackup com <cloudPort> <storagePort> <e-mail> <password> <passphrase> [upload <file>] [restore <name> <folder>]");
                return 2;
            }
            ServiceCloudArea.PointContextHelpAt(int.Parse(args[1]));
            Internals.SetCustom(true, "127.0.0.1", int.Parse(args[2]));
            if (!new BusinessPlatformConnector().Connect(null))
            {
                return 1;
            }
            if (!LogOn(args[3], args[4]))
            {
                return 1;
            }

            var administration = new ComAdministration();
            if (!CanUse(administration))
            {
                return 1;
            }
            bool signedIn = administration.IsUserSignedIn();
            Console.WriteLine("SignedIn=" + signedIn);
            if (!signedIn)
            {
                return 1;
            }
            Console.WriteLine("User=" + administration.SignedInUserName());
            Console.WriteLine("KeyOK=" + administration.SetEncryptionKeyForUser(args[5]));
            Console.WriteLine("UsedBefore=" + administration.IsFeatureUsedBefore());
            for (int i = 6; i < args.Length; i++)
            {
                if (args[i] == "upload")
                {
                    Console.WriteLine("Queued=" + Path.GetFileName(args[i + 1]) + " " + administration.UploadBackupFile(args[i + 1], new ComBackupFileInfo()));
                    i++;
                }
                else if (args[i] == "restore")
                {
                    Console.WriteLine("Restored=" + args[i + 1] + " " + administration.DownloadBackupFile(args[i + 1], args[i + 2]));
                    i += 2;
                }
            }
            foreach (ComBackupFileInfo backup in administration.GetListOfCompletedBackups())
            {
                Console.WriteLine("Backup=" + backup.FileName + " " + backup.Bytes);
            }
            ComStoreInfo store = administration.GetStoreInfo();
            Console.WriteLine("Store=" + store.BytesUsed + "/" + store.BytesTotal);
            return 0;
        }

        /// <summary>
        /// The user's log-on with e-mail and password; the platform's refusal (e.g. a wrong password) is printed.
        /// </summary>
        internal static bool LogOn(string email, string password)
        {
            try
            {
                ServiceCloudKernel.BusinessPlatform.LogOnWithUser(email, password);
                return true;
            }
            catch (ServiceCloudException e)
            {
                Console.WriteLine("Refused: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// What the native product asks first: may the service be used (ordered at the platform)? A refusal is printed
        /// with the service's state.
        /// </summary>
        internal static bool CanUse(ComAdministration administration)
        {
            bool canUse = administration.CanUseOnlineBackupService();
            Console.WriteLine("CanUse=" + canUse);
            if (!canUse)
            {
                IServiceInfo info = ServiceCloudKernel.BusinessPlatform.GetServiceInfo("SIDN0025");
                Console.WriteLine("Refused: " + info.Name + " IsSubscribed=" + info.IsSubscribed + " " + info.StateDescription.Text);
            }
            return canUse;
        }
    }
}
