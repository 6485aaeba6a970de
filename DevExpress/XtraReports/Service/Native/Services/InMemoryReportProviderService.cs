/*
 * Keeps report designer sessions in a concurrent dictionary keyed by newly generated session ids.
 * AddReport stores a session, ProcessReport runs a callback under that session's lock, and Remove
 * drops it and disposes its report. The Session arguments are not used.
 */
using System;

using System.Collections.Concurrent;
using DevExpress.Utils;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using Environment = System.Environment;

namespace DevExpress.XtraReports.Service.Native.Services {
	class InMemoryReportProviderService : IReportProviderService {
		readonly ConcurrentDictionary<ReportSessionId, ReportDesignerSession> container 
			= new ConcurrentDictionary<ReportSessionId, ReportDesignerSession>(Environment.ProcessorCount, 1);
		public virtual ReportSessionId AddReport(XtraReport report, string reportName, Session ignorableSession) {
			Guard.ArgumentNotNull(report, "report");
			Guard.ArgumentIsNotNullOrEmpty(reportName, "reportName");
			ReportSessionId sessionId = ReportSessionId.GenerateNew();
			container[sessionId] = new ReportDesignerSession(report, reportName);
			return sessionId;
		}
		public virtual T ProcessReport<T>(ReportSessionId reportId, Session ignorableSession, Func<ReportDesignerSession, T> action) {
			ReportDesignerSession session = null;
			if(container.TryGetValue(reportId, out session)) {
				lock(session.SyncRoot) {
					return action(session);
				}
			} else {
				// An unknown id still invokes the callback, with null, so callers must handle a
				// missing session.
				return action(null);
			}
		}
		public virtual void Remove(ReportSessionId reportId, Session ignorableSession) {
			ReportDesignerSession session = null;
			// An unknown or already removed id throws instead of being ignored.
			if(!container.TryRemove(reportId, out session)) {
				throw new ArgumentException("The specified report designer session does not exist.");
			}
			if(!session.Report.IsDisposed) {
				session.Report.Dispose();
			}
		}
		public virtual bool IsValidReportSessionId(string id) {
			return container.ContainsKey(new ReportSessionId(id));
		}
	}
}
