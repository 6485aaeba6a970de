namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Properties {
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
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valvavel.ServiceCloud.Services.TaxIdNumber.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Prüfung der Umsatzsteuer-Identifikationsnummer.
        /// </summary>
        internal static string DialogDescriptionTitle {
            get {
                return ResourceManager.GetString("DialogDescriptionTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prüfen Sie die USt-IdNr. Ihres Geschäftspartners beim Bundeszentralamt für Steuern..
        /// </summary>
        internal static string DialogDescriptionText {
            get {
                return ResourceManager.GetString("DialogDescriptionText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Es besteht keine Verbindung zum Internet..
        /// </summary>
        internal static string ErrorText_Offline {
            get {
                return ResourceManager.GetString("ErrorText_Offline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Prüfdienst hat nicht rechtzeitig geantwortet..
        /// </summary>
        internal static string ErrorText_TimeOut {
            get {
                return ResourceManager.GetString("ErrorText_TimeOut", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Angaben zur Prüfung.
        /// </summary>
        internal static string PageTitle_RequestData_Adjust {
            get {
                return ResourceManager.GetString("PageTitle_RequestData_Adjust", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ergebnis der Prüfung.
        /// </summary>
        internal static string PageTitle_RequestData_Result {
            get {
                return ResourceManager.GetString("PageTitle_RequestData_Result", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die amtliche Bestätigungsmitteilung wird angefordert..
        /// </summary>
        internal static string ProgressDescrCertificationRequest {
            get {
                return ResourceManager.GetString("ProgressDescrCertificationRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die USt-IdNr. wird geprüft..
        /// </summary>
        internal static string ProgressDescrTaxIdCheck {
            get {
                return ResourceManager.GetString("ProgressDescrTaxIdCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitte warten Sie, bis die Anforderung abgeschlossen ist..
        /// </summary>
        internal static string ProgressHintCertificationRequest {
            get {
                return ResourceManager.GetString("ProgressHintCertificationRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitte warten Sie, bis die Prüfung abgeschlossen ist..
        /// </summary>
        internal static string ProgressHintTaxIdCheck {
            get {
                return ResourceManager.GetString("ProgressHintTaxIdCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die amtliche Bestätigungsmitteilung zur Prüfung der USt-IdNr. {1} (angefragt mit {0}) am {2} um {3} Uhr wurde angefordert..
        /// </summary>
        internal static string ResultCertificationRequest {
            get {
                return ResourceManager.GetString("ResultCertificationRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Firmenname stimmt nicht überein..
        /// </summary>
        internal static string ResultState_CompanyName_Error {
            get {
                return ResourceManager.GetString("ResultState_CompanyName_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to stimmt überein.
        /// </summary>
        internal static string ResultState_Equal {
            get {
                return ResourceManager.GetString("ResultState_Equal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nicht mitgeteilt.
        /// </summary>
        internal static string ResultState_NotDelivered {
            get {
                return ResourceManager.GetString("ResultState_NotDelivered", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to stimmt nicht überein.
        /// </summary>
        internal static string ResultState_NotEqual {
            get {
                return ResourceManager.GetString("ResultState_NotEqual", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nicht angefragt.
        /// </summary>
        internal static string ResultState_NotRequested {
            get {
                return ResourceManager.GetString("ResultState_NotRequested", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die USt-IdNr. ist ungültig..
        /// </summary>
        internal static string ResultState_UStId_Error {
            get {
                return ResourceManager.GetString("ResultState_UStId_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die USt-IdNr. ist gültig..
        /// </summary>
        internal static string ResultState_UStId_Valid {
            get {
                return ResourceManager.GetString("ResultState_UStId_Valid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Der Dienst steht täglich von 5 bis 23 Uhr zur Verfügung..
        /// </summary>
        internal static string StartPageAvailabilityInfoText {
            get {
                return ResourceManager.GetString("StartPageAvailabilityInfoText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mit diesem Dienst prüfen Sie die Umsatzsteuer-Identifikationsnummer eines Geschäftspartners in einem anderen Mitgliedstaat der EU, auf Wunsch mit Name und Anschrift..
        /// </summary>
        internal static string StartPageContentInfoText {
            get {
                return ResourceManager.GetString("StartPageContentInfoText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Prüfung dauert in der Regel wenige Sekunden..
        /// </summary>
        internal static string StartPageDurationInfoText {
            get {
                return ResourceManager.GetString("StartPageDurationInfoText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitte geben Sie den Ort an..
        /// </summary>
        internal static string ValidationError_City {
            get {
                return ResourceManager.GetString("ValidationError_City", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitte geben Sie den Firmennamen an..
        /// </summary>
        internal static string ValidationError_CompanyName {
            get {
                return ResourceManager.GetString("ValidationError_CompanyName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bitte geben Sie die USt-IdNr. an..
        /// </summary>
        internal static string ValidationError_UStId {
            get {
                return ResourceManager.GetString("ValidationError_UStId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die USt-IdNr. hat nicht den Aufbau ihres Landes..
        /// </summary>
        internal static string ValidationError_UStId_Structure {
            get {
                return ResourceManager.GetString("ValidationError_UStId_Structure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die angefragte USt-IdNr. ist ungültig..
        /// </summary>
        internal static string ErrorText_ResultCode_201 {
            get {
                return ResourceManager.GetString("ErrorText_ResultCode_201", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die angefragte USt-IdNr. ist nicht registriert..
        /// </summary>
        internal static string ErrorText_ResultCode_202 {
            get {
                return ResourceManager.GetString("ErrorText_ResultCode_202", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Anfrage ist zurzeit nicht möglich..
        /// </summary>
        internal static string ErrorText_ResultCode_205 {
            get {
                return ResourceManager.GetString("ErrorText_ResultCode_205", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die USt-IdNr. hat nicht den Aufbau ihres Landes..
        /// </summary>
        internal static string ErrorText_ResultCode_209 {
            get {
                return ResourceManager.GetString("ErrorText_ResultCode_209", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Prüfziffer der USt-IdNr. ist falsch..
        /// </summary>
        internal static string ErrorText_ResultCode_210 {
            get {
                return ResourceManager.GetString("ErrorText_ResultCode_210", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Es wurden nicht genug Angaben für die Anfrage gemacht..
        /// </summary>
        internal static string ErrorText_ResultCode_214 {
            get {
                return ResourceManager.GetString("ErrorText_ResultCode_214", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bei der Verarbeitung der Daten ist ein Fehler aufgetreten..
        /// </summary>
        internal static string ErrorText_ResultCode_217 {
            get {
                return ResourceManager.GetString("ErrorText_ResultCode_217", resourceCulture);
            }
        }
    }
}
