/*
 * Sets out the server-side build contract behind IReportService's build operations, with an Xpo
 * Session added to every method. StartBuild returns the DocumentId that the other methods take,
 * and RemoveDocument has no counterpart in IReportService.
 */
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.Xpo;
using DevExpress.XtraReports.Service.Common;

namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IDocumentBuildService {      
        /// <summary>
        /// Receives an already created report with its configuration, page data and watermark, the
        /// same inputs IDocumentBuilder.Build takes.
        /// </summary>
        DocumentId StartBuild(XtraReport report, ReportConfiguration reportConfiguration, PageData pageData, Watermark watermark, Session session);
        void StopBuild(DocumentId documentId, Session session);
        void RemoveDocument(DocumentId documentId, Session session);
        BuildStatus GetBuildStatus(DocumentId documentId, Session session);
        byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility, Session session);
        DocumentData GetDocumentData(DocumentId documentId, Session session);
    }
}
