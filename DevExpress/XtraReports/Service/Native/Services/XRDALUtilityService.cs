/*
 * Adds the executing assembly to the assemblies that the base service lists for data store
 * schemas. The list is built on first access and cached in a field.
 */
namespace DevExpress.XtraReports.Service.Native.Services {
	using System.Collections.Generic;
	using System.Reflection;
	using DevExpress.Xpf.Printing.Native;
	using DevExpress.Xpf.Printing.Service.Native.Services;
	using DevExpress.XtraReports.Native.Data;

	public class XRDALUtilityService : DALUtilityService {
		public XRDALUtilityService(IConfigurationService configurationService) : base(configurationService) { }

		List<Assembly> dataStoreSchemaAssemblies;		
		protected override List<Assembly> DataStoreSchemaAssemblies {
			get {
				// Because the result is cached, the executing assembly is appended only once per
				// instance however often the property is read.
				if(dataStoreSchemaAssemblies == null) {
					dataStoreSchemaAssemblies = base.DataStoreSchemaAssemblies;
					dataStoreSchemaAssemblies.Add(Assembly.GetExecutingAssembly());
				}
				return dataStoreSchemaAssemblies;
			}
		}
	}
}
