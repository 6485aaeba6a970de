/*
 * Saves and restores a binding as a data source id and a data member joined by a semicolon.
 */
namespace DevExpress.XtraReports.Service.Native {
	using System;
	using DevExpress.Data;
	using DevExpress.XtraReports.ServiceModel.DataContracts;

	public static class XRBindingHelper {
		const char Separator = ';';


		public static XRBindingProxy RestoreFromString(string value) {
			// E.g. "ds1;Orders" gives two parts, but a member containing a semicolon makes more
			// than two parts and restores as null.
			string[] parts = value.Split(XRBindingHelper.Separator);
			
			if(parts.Length != 2)
				return null;

			return new XRBindingProxy() {
				DataSource = new DataSourceId(parts[0]), 
				DataMember = parts[1]
			};			
		}
		
		public static string SaveToString(DataSourceId dataSourceId, IXRBinding binding) {
			// A null data source id is written as an empty first part, e.g. ";Orders".
			string value = dataSourceId != null ? dataSourceId.Value : string.Empty;
			return value + XRBindingHelper.Separator + binding.DataMember;
		}
	}
}
