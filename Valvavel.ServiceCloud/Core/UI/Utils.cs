using System;

namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// Helpers of the platform's dialogs.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// A type of the core by its full name (the core is loaded with this assembly).
        /// </summary>
        public static Type GetTypeFromCore(string typeName)
        {
            return typeof(ServiceCloudKernel).Assembly.GetType(typeName, true);
        }
    }
}
