namespace Valvavel.ServiceCloud.Core.UI.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valvavel.ServiceCloud.Core.UI.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Dienst "{0}" ist noch nicht bestellt.@NL@Möchten Sie ihn jetzt bestellen?.
        /// </summary>
        internal static string LocalSubscribeServiceMessage {
            get {
                return ResourceManager.GetString("LocalSubscribeServiceMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Für diesen Dienst ist keine Bestelladresse bekannt..
        /// </summary>
        internal static string NoRegisterServiceUrlAvailable {
            get {
                return ResourceManager.GetString("NoRegisterServiceUrlAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Für diesen Dienst ist keine Beschreibung bekannt..
        /// </summary>
        internal static string NoShowServiceUrlAvailable {
            get {
                return ResourceManager.GetString("NoShowServiceUrlAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verbindung zum Internet wird hergestellt....
        /// </summary>
        internal static string TryToConnectToInternet {
            get {
                return ResourceManager.GetString("TryToConnectToInternet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Es besteht keine Verbindung zum Internet..
        /// </summary>
        internal static string NoInternetConnection {
            get {
                return ResourceManager.GetString("NoInternetConnection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Verbindung zum Internet wurde hergestellt..
        /// </summary>
        internal static string InternetConnectionSuccessful {
            get {
                return ResourceManager.GetString("InternetConnectionSuccessful", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Verbindung zum Internet konnte nicht geprüft werden..
        /// </summary>
        internal static string InternetConnectionCheckFailed {
            get {
                return ResourceManager.GetString("InternetConnectionCheckFailed", resourceCulture);
            }
        }
    }
}
