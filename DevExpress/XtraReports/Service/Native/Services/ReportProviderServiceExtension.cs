/*
 * Lets callers pass an Action to ProcessReport where the service expects a function with a result.
 * The action is wrapped in a lambda that runs it and returns null as the object result.
 */
namespace DevExpress.XtraReports.Service.Native.Services {
	using System;
	using System.CodeDom.Compiler;
	using System.ServiceModel;
	using System.Security.Cryptography;
	using DevExpress.Utils;
	using DevExpress.Xpo;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.Native.Data;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.ServiceModel.DataContracts;

	public static class ReportProviderServiceExtension {
		public static void ProcessReport(this IReportProviderService service, ReportSessionId reportId, Session session, Action<ReportDesignerSession> action) {
			service.ProcessReport(reportId, session, report => {
				action(report);
				return (object)null;
			});
		}
	}
}
