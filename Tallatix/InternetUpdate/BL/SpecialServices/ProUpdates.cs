using System;
using System.IO;

namespace Tallatix.InternetUpdate.BL.SpecialServices
{
    /// <summary>
    /// Network installations (Pro): the LDC on the server carries a marker file beside it while a
    /// client fetches its updates, so the other clients leave it alone for that time.
    /// </summary>
    public static class ProUpdates
    {
        private static readonly TimeSpan UpdateWindow = TimeSpan.FromHours(1);

        private static string StatusFile(string serverLdc)
        {
            return serverLdc + ".updating";
        }

        public static bool IsOtherClientUpdating(string serverLdc)
        {
            string status = StatusFile(serverLdc);
            return File.Exists(status)
                && File.ReadAllText(status).Trim() != Environment.MachineName
                && DateTime.Now - File.GetLastWriteTime(status) < UpdateWindow;
        }

        public static void SetUpdateStatus(string serverLdc)
        {
            File.WriteAllText(StatusFile(serverLdc), Environment.MachineName);
        }
    }

    /// <summary>
    /// Paths of the product that the registry holds under a short key (e.g. the data folder of a network installation).
    /// </summary>
    public static class LxRegistry
    {
        public static string GetLxPathFromRegistry(string key)
        {
            return PelraVio.General.RegUtil.GetRegString(@"HKLM\Software\Tallatix\Gemeinsame Dateien\Pfade\" + key);
        }
    }
}
