/*
 * Holds fixed names shared across the LightSwitch report code: a workspace type name, a domain
 * service property name and two extension property names.
 */
namespace DevExpress.XtraReports.Native {
    public static class LSConstants {
        public const string DataWorkspaceTypeName = "LightSwitchApplication.DataWorkspace";
        public const string XtraReportsDomainServicePropertyName = "XtraReportsServiceData";
        public const string ExtensionPropertyDataSourceName = "XtraReportsForLightSwitchDataSourceName";
        public const string ExtensionPropertyCollectionName = "XtraReportsForLightSwitchCollectionName";
    }
}
