/*
 * Declares two contracts keyed by a DocumentId: one builds a document from a report with its
 * configuration, page data and watermark, and the other prepares a built document's pages for a
 * print job.
 */
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native;

namespace DevExpress.XtraReports.Service.Common {
    public interface IDocumentBuilder {
        void Build(DocumentId documentId, XtraReport report, ReportConfiguration reportConfiguration, PageData pageData, Watermark watermark);
    }
	public interface IDocumentPrinter {
		void PreparePages(DocumentId documentId, ServiceModel.DataContracts.PrintId printId, ServiceModel.DataContracts.PageCompatibility compatibility);
	}
}
