/*
 * Gives report designers a plain XRDataContextBase that carries the report's calculated fields on
 * request.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Service.Native.Services {
	public class ReportDesignerDataContextService : DevExpress.XtraReports.Native.Data.XRDataContextServiceBase {
		public ReportDesignerDataContextService(UI.XtraReport report) : base(report) {
		}
		protected override DevExpress.Data.Browsing.DataContext CreateDataContextInternal(DevExpress.Data.Browsing.DataContextOptions options) {
			// When UseCalculatedFields is false, the context gets null instead of the field list.
			IEnumerable<DevExpress.XtraReports.Native.ICalculatedField> calculatedFields = options.UseCalculatedFields ? CalculatedFields : null;
			return new DevExpress.XtraReports.Native.Data.XRDataContextBase(calculatedFields);
		}
	}
}
