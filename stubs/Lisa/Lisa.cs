// Stand-in for the update service LISA ("Tallatix Info Service", a COM server on the customer's machine that asks the
// maker's update server for packages). The server can't be had: this stand-in knows no packages, so it reports none;
// it keeps the date of the last check under the registry value it is given (HKCU\...\Name) and tells how many days ago
// the previous check was. ShowLisa, the update window, only records the request.
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Tallatix.Lisa.Interfaces
{
    public interface ILisaUpdates
    {
        int GetUpdatePackageCount(string lxinstalliert, IntPtr parentWindow, string regKeyToLastCheckDate, int daysToCheck, bool showDialog, bool silent, ref int lastCheckBeforeDays);

        void ShowLisa(bool modal, string lxinstalliert, string exeToShutdown, bool silent);
    }

    public class LisaImplementation : ILisaUpdates
    {
        public string LastShown { get; private set; }

        public int GetUpdatePackageCount(string lxinstalliert, IntPtr parentWindow, string regKeyToLastCheckDate, int daysToCheck, bool showDialog, bool silent, ref int lastCheckBeforeDays)
        {
            int split = regKeyToLastCheckDate.LastIndexOf('\\');
            string keyPath = regKeyToLastCheckDate.Substring(0, split), name = regKeyToLastCheckDate.Substring(split + 1);
            keyPath = keyPath.Substring(keyPath.IndexOf('\\') + 1);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                DateTime last;
                lastCheckBeforeDays = DateTime.TryParseExact(Convert.ToString(key.GetValue(name)), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out last)
                    ? (DateTime.Today - last).Days : -1;
            }
            return 0;
        }

        public void ShowLisa(bool modal, string lxinstalliert, string exeToShutdown, bool silent)
        {
            LastShown = lxinstalliert;
        }
    }
}
