namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8080/TaxIdNumber/TaxIdNumberServiceService")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Valvavel_ServiceCloud_Services_TaxIdNumber_TaxIdNumberWebService_TaxIdNumberServiceService {
            get {
                return ((string)(this["Valvavel_ServiceCloud_Services_TaxIdNumber_TaxIdNumberWebService_TaxIdNumberServiceService"]));
            }
        }
    }
}
