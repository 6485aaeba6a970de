namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Gibt die vom Namen abhängige lokalisierte Ressourcenklasse zurück.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Tallatix.ApplicationFrame.Infrastructure.WinForms.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle Ressourcenzuordnungen,
        ///   die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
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
        ///   Sucht eine lokalisierte Zeichenfolge, die -active ähnelt.
        /// </summary>
        internal static string activeImageSuffix {
            get {
                return ResourceManager.GetString("activeImageSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        internal static string cancelButtonText {
            get {
                return ResourceManager.GetString("cancelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die -disabled ähnelt.
        /// </summary>
        internal static string disabledImageSuffix {
            get {
                return ResourceManager.GetString("disabledImageSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht anzeigen ähnelt.
        /// </summary>
        internal static string doNotDisplayText {
            get {
                return ResourceManager.GetString("doNotDisplayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Microsoft Sans Serif ähnelt.
        /// </summary>
        internal static string fontMicrosoftSansSerif {
            get {
                return ResourceManager.GetString("fontMicrosoftSansSerif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This font is not supported. Choose another font. ähnelt.
        /// </summary>
        internal static string fontNotSupportedErrorMessage {
            get {
                return ResourceManager.GetString("fontNotSupportedErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trebuchet MS ähnelt.
        /// </summary>
        internal static string fontTrebuchet {
            get {
                return ResourceManager.GetString("fontTrebuchet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die img ähnelt.
        /// </summary>
        internal static string imagePrefix {
            get {
                return ResourceManager.GetString("imagePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The specified page key does not exist in this collection of pages. ähnelt.
        /// </summary>
        internal static string invalidPageKeyErrorMessage {
            get {
                return ResourceManager.GetString("invalidPageKeyErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wizard navigation ähnelt.
        /// </summary>
        internal static string navBarTitleText {
            get {
                return ResourceManager.GetString("navBarTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Page subtitle ähnelt.
        /// </summary>
        internal static string subtitleText {
            get {
                return ResourceManager.GetString("subtitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wizard step ähnelt.
        /// </summary>
        internal static string titleText {
            get {
                return ResourceManager.GetString("titleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please complete or cancel the current page before navigating the Wizard again. ähnelt.
        /// </summary>
        internal static string validateErrorMessage {
            get {
                return ResourceManager.GetString("validateErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die -visited ähnelt.
        /// </summary>
        internal static string visitedImageSuffix {
            get {
                return ResourceManager.GetString("visitedImageSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurück ähnelt.
        /// </summary>
        internal static string wizardBackText {
            get {
                return ResourceManager.GetString("wizardBackText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiter ähnelt.
        /// </summary>
        internal static string wizardNextText {
            get {
                return ResourceManager.GetString("wizardNextText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        internal static string wizardSaveText {
            get {
                return ResourceManager.GetString("wizardSaveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Title ähnelt.
        /// </summary>
        internal static string wizardTitleText {
            get {
                return ResourceManager.GetString("wizardTitleText", resourceCulture);
            }
        }
    }
}
