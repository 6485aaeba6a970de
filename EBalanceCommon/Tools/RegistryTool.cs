namespace EBalanceCommon.Tools
{
    using Microsoft.Win32;

    /// <summary>
    /// Reads and writes the settings of the E-Bilanz module in the registry.
    /// </summary>
    public static class RegistryTool
    {
        /// <summary>
        /// Key under which the product's own settings (e.g. "EBalance", "EBilanz\Optionen") are kept.
        /// </summary>
        private const string ProductRoot = @"Software\Tallatix";

        /// <summary>
        /// Gets a value; <paramref name="localMachine"/> reads HKEY_LOCAL_MACHINE, else HKEY_CURRENT_USER.
        /// A sub key not starting with "Software\" lies under the product's key.
        /// </summary>
        public static string GetEntry(bool localMachine, string subKey, string name, string defaultValue = "")
        {
            using (var key = Root(localMachine).OpenSubKey(KeyPath(subKey)))
            {
                var value = key?.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        /// <summary>
        /// Sets a value, creating the key where it is missing.
        /// </summary>
        public static void SetEntry(bool localMachine, string subKey, string name, string value)
        {
            using (var key = Root(localMachine).CreateSubKey(KeyPath(subKey)))
            {
                key.SetValue(name, value ?? string.Empty);
            }
        }

        private static RegistryKey Root(bool localMachine)
        {
            return localMachine ? Registry.LocalMachine : Registry.CurrentUser;
        }

        private static string KeyPath(string subKey)
        {
            return subKey.StartsWith(@"Software\", System.StringComparison.OrdinalIgnoreCase) ? subKey : ProductRoot + @"\" + subKey;
        }
    }
}
