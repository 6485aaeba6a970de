using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string HipOnlineBackupReferenceString
        {
            get
            {
                return ResourceManager.GetString("HipOnlineBackupReferenceString", resourceCulture);
            }
        }

        internal static string TallatixServicesTitleString
        {
            get
            {
                return ResourceManager.GetString("TallatixServicesTitleString", resourceCulture);
            }
        }

        internal static string NotSignedInString
        {
            get
            {
                return ResourceManager.GetString("NotSignedInString", resourceCulture);
            }
        }

        internal static string OfflineMessageString
        {
            get
            {
                return ResourceManager.GetString("OfflineMessageString", resourceCulture);
            }
        }

        internal static string OfflineTitleString
        {
            get
            {
                return ResourceManager.GetString("OfflineTitleString", resourceCulture);
            }
        }
    }
}
