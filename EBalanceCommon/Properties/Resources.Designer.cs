using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EBalanceCommon.Properties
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
                    resourceMan = new ResourceManager("EBalanceData.Properties.Resources", typeof(Resources).Assembly);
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

        internal static Bitmap close_icon
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("close_icon", resourceCulture);
            }
        }

        internal static Bitmap toolbarClose
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("toolbarClose", resourceCulture);
            }
        }

        internal static Bitmap toolbarCloseBold
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("toolbarCloseBold", resourceCulture);
            }
        }
    }
}
