/*
 * Holds fixed error texts for a missing print document, an unknown report, and a document whose
 * build is not in progress.
 */
namespace DevExpress.XtraReports.Service.Native {
    static class ReportServiceMessages {
        public const string NoPrintDocument = "There is no completed print document";
        public const string NoReport = "There is no such report.";
        public const string DocumentIsNotInProgress = "Document's Build Status is not In Progress";
    }
}
