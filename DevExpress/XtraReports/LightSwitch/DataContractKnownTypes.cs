/*
 * Yields a fixed sequence of Type objects for the service's identifiers, argument objects, status
 * values, document data and report information, in the form a data-contract serializer's
 * known-types setting accepts. Enumerate is an iterator, so each call produces a fresh sequence in
 * the same order.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.LightSwitch {
    static class DataContractKnownTypes {
       public static IEnumerable<Type> Enumerate() {
            yield return typeof(DocumentId);

            yield return typeof(InstanceIdentity);
            yield return typeof(ReportBuildArgs);
            yield return typeof(DocumentExportArgs);
            yield return typeof(PageCompatibility);
            yield return typeof(PrintId);
            yield return typeof(ExportId);
            yield return typeof(ReportParameterContainer);
            yield return typeof(ReportParameter);
            // An array is a Type of its own, so ReportParameter[] is listed apart from
            // ReportParameter; listing only the element type would not cover arrays of it.
            yield return typeof(ReportParameter[]);
            yield return typeof(byte[]);
            yield return typeof(int[]);
            yield return typeof(ExportFormat);

            yield return typeof(BuildStatus);

            yield return typeof(ExportStatus);
            yield return typeof(DocumentData);
            yield return typeof(ExportOptionKind);

            yield return typeof(PrintStatus);
            yield return typeof(ReportInformation);
        }
    }
}
