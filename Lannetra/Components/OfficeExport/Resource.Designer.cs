namespace Lannetra.Components.OfficeExport {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    
    
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode()]
    [CompilerGenerated()]
    public class Resource {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("Lannetra.Components.OfficeExport.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", resourceCulture);
            }
        }
        
        public static string FileInUseCaption {
            get {
                return ResourceManager.GetString("FileInUseCaption", resourceCulture);
            }
        }
        
        public static Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        public static string InfoCaption {
            get {
                return ResourceManager.GetString("InfoCaption", resourceCulture);
            }
        }
        
        public static Bitmap lupe {
            get {
                object obj = ResourceManager.GetObject("lupe", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        public static string WorksheetNotIinitialized {
            get {
                return ResourceManager.GetString("WorksheetNotIinitialized", resourceCulture);
            }
        }
    }
}
