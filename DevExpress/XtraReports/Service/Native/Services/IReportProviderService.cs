/*
 * Registers reports under ReportSessionId keys within an Xpo Session. ProcessReport runs a
 * caller-supplied function on the ReportDesignerSession for an id and returns that function's
 * result, and Remove deletes the entry.
 */
using System;

using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.XtraReports.ServiceModel;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;

namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IReportProviderService {
        ReportSessionId AddReport(XtraReport report, string reportName, Session session);
        T ProcessReport<T>(ReportSessionId reportId, Session session, Func<ReportDesignerSession, T> action);
        void Remove(ReportSessionId reportId, Session session);
        bool IsValidReportSessionId(string id);
    }
}
