using System;

namespace Tallatix.BusinessComponents.Environment.Objects.Std
{
    /// <summary>
    /// Hard coded registry paths
    /// </summary>
    public sealed class RegistryPath
    {
        /// <summary>
        /// 'HKEY_LOCAL_MACHINE\\Software\\Tallatix'
        /// </summary>
        public const string HKLM = @"HKEY_LOCAL_MACHINE\Software\Tallatix";
        /// <summary>
        /// 'Verzeichnisse'
        /// </summary>
        public const string HKLMDirectories= @"Verzeichnisse";

        /// <summary>
        /// Private constructor 
        /// </summary>
        private RegistryPath()
        {
        }
    }
}
