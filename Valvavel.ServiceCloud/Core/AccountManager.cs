// Own code: brings the serial numbers of the installation (from the licence module) to the cloud account,
// written from its caller (091's online-state update).
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using LXFAIRUSELib;
using Valvavel.Core.Diagnostics.Logging;

namespace Valvavel.ServiceCloud.Core
{
    public static class AccountManager
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Online, each serial number's installation on this machine is reported to the platform; the platform's
        /// first installation date becomes the serial number's online installation date, which the licence module
        /// saves. Offline nothing happens. Errors are logged: this runs on a worker thread.
        /// </summary>
        public static void UpdateOnlineSerialNumberInformation(IBusinessPlatform businessPlatform, IFairUse7 fairUse, bool isOnline, bool guaranteeDateChanged)
        {
            if (!isOnline || businessPlatform == null || fairUse == null)
            {
                return;
            }

            try
            {
                foreach (string serialNumber in fairUse.GetSerialNrList().Split(';'))
                {
                    SerialNumberInfo info = fairUse.GetSerialNrInfo(serialNumber);
                    if (info == null)
                    {
                        continue;
                    }

                    DateTime onlineDate = businessPlatform.UpdateDesktopInformation(serialNumber, HardwareHash, info.InstallationDate);
                    if (guaranteeDateChanged || !Equals(info.OnlineInstallationDate, onlineDate))
                    {
                        info.OnlineInstallationDate = onlineDate;
                        fairUse.SaveSerialNrInfo(info);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(CultureInfo.InvariantCulture, "UpdateOnlineSerialNumberInformation failed: {0}", ex.Message);
            }
        }

        /// <summary>
        /// The local machine's id: a hash of its name.
        /// </summary>
        private static string HardwareHash
        {
            get
            {
                using (var sha = SHA256.Create())
                {
                    return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(System.Environment.MachineName))).Replace("-", string.Empty);
                }
            }
        }
    }
}
