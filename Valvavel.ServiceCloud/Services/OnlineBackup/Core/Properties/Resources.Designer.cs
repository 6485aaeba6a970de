namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Valvavel.ServiceCloud.Services.OnlineBackup.Core.Properties.Resources", typeof(Resources).Assembly);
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

        /// <summary>
        ///   Looks up a localized string similar to Anmeldung nicht erfolgreich.
        /// </summary>
        internal static string BizPlatformLoginNotSuccessfullTitleString {
            get {
                return ResourceManager.GetString("BizPlatformLoginNotSuccessfullTitleString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Sicherung konnte nicht heruntergeladen werden..
        /// </summary>
        internal static string DownloadBackupFileNotSuccessfullString {
            get {
                return ResourceManager.GetString("DownloadBackupFileNotSuccessfullString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Herunterladen nicht erfolgreich.
        /// </summary>
        internal static string DownloadBackupFileNotSuccessfullTitleString {
            get {
                return ResourceManager.GetString("DownloadBackupFileNotSuccessfullTitleString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sicherung.
        /// </summary>
        internal static string EventTypeBackupFileString {
            get {
                return ResourceManager.GetString("EventTypeBackupFileString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Löschen.
        /// </summary>
        internal static string EventTypeDeleteFileString {
            get {
                return ResourceManager.GetString("EventTypeDeleteFileString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Herunterladen.
        /// </summary>
        internal static string EventTypeDownloadFileString {
            get {
                return ResourceManager.GetString("EventTypeDownloadFileString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verschlüsselungskennwort geändert.
        /// </summary>
        internal static string EventTypeEncryptionPasswordChangedString {
            get {
                return ResourceManager.GetString("EventTypeEncryptionPasswordChangedString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Datei fehlt.
        /// </summary>
        internal static string EventTypeFileMissingString {
            get {
                return ResourceManager.GetString("EventTypeFileMissingString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unbekannt.
        /// </summary>
        internal static string EventTypeNoNameString {
            get {
                return ResourceManager.GetString("EventTypeNoNameString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wiederherstellung.
        /// </summary>
        internal static string EventTypeRestoreFileString {
            get {
                return ResourceManager.GetString("EventTypeRestoreFileString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Speicherplatz überschritten.
        /// </summary>
        internal static string EventTypeStoreExceededString {
            get {
                return ResourceManager.GetString("EventTypeStoreExceededString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Anmeldung wurde abgebrochen..
        /// </summary>
        internal static string LogInCanceledString {
            get {
                return ResourceManager.GetString("LogInCanceledString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abgeschlossen.
        /// </summary>
        internal static string ProgressStatusAllDoneString {
            get {
                return ResourceManager.GetString("ProgressStatusAllDoneString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verbindung zum Server fehlgeschlagen.
        /// </summary>
        internal static string ProgressStatusConnectionToServerFailedString {
            get {
                return ResourceManager.GetString("ProgressStatusConnectionToServerFailedString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fehler.
        /// </summary>
        internal static string ProgressStatusErrorString {
            get {
                return ResourceManager.GetString("ProgressStatusErrorString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to In Bearbeitung.
        /// </summary>
        internal static string ProgressStatusInProgressString {
            get {
                return ResourceManager.GetString("ProgressStatusInProgressString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keine Internetverbindung.
        /// </summary>
        internal static string ProgressStatusNoInternetAvailableString {
            get {
                return ResourceManager.GetString("ProgressStatusNoInternetAvailableString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unbekannt.
        /// </summary>
        internal static string ProgressStatusNoNameString {
            get {
                return ResourceManager.GetString("ProgressStatusNoNameString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Angehalten.
        /// </summary>
        internal static string ProgressStatusPausedString {
            get {
                return ResourceManager.GetString("ProgressStatusPausedString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TallatixTransferManager.
        /// </summary>
        internal static string TallatixTransferManagerNameString {
            get {
                return ResourceManager.GetString("TallatixTransferManagerNameString", resourceCulture);
            }
        }
    }
}
