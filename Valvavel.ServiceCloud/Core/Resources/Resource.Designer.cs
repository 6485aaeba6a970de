namespace Valvavel.ServiceCloud.Core.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valvavel.ServiceCloud.Core.Resources.Resource", typeof(Resource).Assembly);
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
        ///   Looks up a localized string similar to Tallatix.
        /// </summary>
        internal static string strTallatix {
            get {
                return ResourceManager.GetString("strTallatix", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verbindung zur Business-Plattform.
        /// </summary>
        internal static string strBPConnection {
            get {
                return ResourceManager.GetString("strBPConnection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Überprüfung des Dienstes ({0}/{1}).
        /// </summary>
        internal static string strCheckOnlineState {
            get {
                return ResourceManager.GetString("strCheckOnlineState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Server ist erreichbar..
        /// </summary>
        internal static string strServerOnline {
            get {
                return ResourceManager.GetString("strServerOnline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nutzer wird auf der Plattform angemeldet.
        /// </summary>
        internal static string strAuthenticateUser {
            get {
                return ResourceManager.GetString("strAuthenticateUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Anmeldung mit dem Zertifikat.
        /// </summary>
        internal static string strAuthenticateWithCertificate {
            get {
                return ResourceManager.GetString("strAuthenticateWithCertificate", resourceCulture);
            }
        }
    }
}
