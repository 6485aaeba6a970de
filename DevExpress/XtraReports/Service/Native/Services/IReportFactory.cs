/*
 * Creates reports from a type name or a Type, and extracts ReportInformation from an existing
 * report instance.
 */
using System;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IReportFactory {
        XtraReport Create(string reportTypeName);
        XtraReport Create(Type reportType);
        ReportInformation GetReportInformation(XtraReport report);
    }
}
