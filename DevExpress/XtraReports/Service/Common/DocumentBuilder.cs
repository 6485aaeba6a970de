using System;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpo;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Common {
    /// <summary>
    /// Builds a report's document with the page settings and watermark the client sent and keeps its pages in the
    /// stored document of the id; a failed build stores its fault.
    /// </summary>
    public class DocumentBuilder : IDocumentBuilder {
        public DocumentBuilder() {
            ShouldExecutePagesRequestProcessor = true;
        }

        public bool ShouldExecutePagesRequestProcessor { get; set; }

        public void Build(DocumentId documentId, XtraReport report, ReportConfiguration reportConfiguration, PageData pageData, Watermark watermark) {
            Session session = new Session();
            StoredDocument document = session.GetObjectByKey<StoredDocument>(documentId.Value);
            try {
                if(pageData != null) {
                    report.PaperKind = pageData.PaperKind;
                    report.Landscape = pageData.Landscape;
                    report.Margins = pageData.Margins;
                }
                if(watermark != null)
                    report.Watermark.CopyFrom(watermark);
                report.CreateDocument();
                document.Pages.AddRange(report.PrintingSystem.Document.Pages);
                document.Status = TaskStatus.Completed;
            } catch(Exception e) {
                document.Fault = e.Message;
                document.Status = TaskStatus.Fault;
            } finally {
                if(reportConfiguration == null || reportConfiguration.Dispose)
                    report.Dispose();
                session.Save(document);
            }
        }
    }
}
