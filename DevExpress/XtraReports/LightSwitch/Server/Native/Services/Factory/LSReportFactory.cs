/*
 * Resolves report type names for the report factory. A name with no dot is looked up by its short
 * class name among the loaded server assemblies, and a dotted name goes to the base resolution.
 */
namespace DevExpress.XtraReports.LightSwitch.Server.Native.Services.Factory {
    using System;
    using System.Linq;
    using System.Reflection;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Service.Native;
    using DevExpress.XtraReports.Service.Native.Services;
    public class LSReportFactory : ReportFactory {
        /// <summary>
        /// Assemblies whose full name starts with any of these, ignoring case, are skipped; the
        /// trailing comma in "mscorlib," and "System," matches only those exact assembly names.
        /// </summary>
        readonly static string[] ExcludedAssemblyPrefixes = { "mscorlib,", "System.", "System,", "Microsoft.", "DevExpress." };
        const char TypeNameSeparator = '.';
        static Type CreateByShortName(string reportName) {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => ExcludedAssemblyPrefixes.All(prefix => !a.FullName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) && a.GetName().Name.EndsWith(".Server"));
            // The first non-abstract type whose last dot-separated segment equals the name wins,
            // so "Sales" matches "App.Reports.Sales"; the base-type check runs only after that.
            var result = assemblies.SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract && t.FullName.Split(TypeNameSeparator).Last() == reportName).FirstOrDefault();
            if(result == null) {
                throw new Exception(string.Format("Report '{0}' does not exist.", reportName));
            }
            if(!typeof(UI.LightSwitchReport).IsAssignableFrom(result)) {
                throw new Exception(string.Format("Report '{0}' is not derived from the DevExpress.XtraReports.UI.LightSwitchReport", result));
            }
            return result;
        }
        public LSReportFactory(IXRFactoryService factoryService)
            : base(factoryService) {
        }
        protected override Type ResolveType(string typeName) {
            if(typeName.IndexOf(TypeNameSeparator) < 0)
                return CreateByShortName(typeName);
            return base.ResolveType(typeName);
        }
    }
}
