namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Valvavel.ServiceCloud.Services.TaxIdNumber.Views.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap icon_hilfe {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_hilfe", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap icon_plusservice_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_plusservice_32x32", resourceCulture)));
            }
        }
    }
}
