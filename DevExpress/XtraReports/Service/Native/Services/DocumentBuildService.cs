using System;
using System.Linq;
using System.Text;
using System.Threading;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.XamlExport;
using DevExpress.Xpo;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
using TaskStatus = DevExpress.Xpf.Printing.ServiceModel.DataContracts.TaskStatus;

namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>
    /// Builds documents on a thread of the thread factory and answers for them from the session: state, pages as
    /// XAML, name and export formats.
    /// </summary>
    public class DocumentBuildService : IDocumentBuildService {
        readonly IXRFactoryService factoryService;
        readonly IThreadFactoryService threadFactoryService;

        public DocumentBuildService(IXRFactoryService factoryService, IThreadFactoryService threadFactoryService) {
            this.factoryService = factoryService;
            this.threadFactoryService = threadFactoryService;
        }

        public DocumentId StartBuild(XtraReport report, ReportConfiguration reportConfiguration, PageData pageData, Watermark watermark, Session session) {
            DocumentId documentId = new DocumentId { Value = Guid.NewGuid().ToString() };
            session.Save(new StoredDocument { Id = documentId.Value, Name = report.Name, Status = TaskStatus.InProgress });
            var builder = factoryService.CreateDocumentBuilder();
            threadFactoryService.Start(() => builder.Build(documentId, report, reportConfiguration, pageData, watermark), ApartmentState.STA);
            return documentId;
        }

        public void StopBuild(DocumentId documentId, Session session) {
            StoredDocument document = Find(documentId, session);
            if(document.Status == TaskStatus.InProgress) {
                document.Status = TaskStatus.Fault;
                document.Fault = "The build was stopped.";
                session.Save(document);
            }
        }

        public void RemoveDocument(DocumentId documentId, Session session) {
            session.Delete(Find(documentId, session));
        }

        public BuildStatus GetBuildStatus(DocumentId documentId, Session session) {
            StoredDocument document = Find(documentId, session);
            return new BuildStatus {
                Status = document.Status,
                PageCount = document.Pages.Count,
                ProgressPosition = document.Status == TaskStatus.Completed ? 100 : 0,
                Fault = document.Fault == null ? null : new ServiceFault { Message = document.Fault }
            };
        }

        public byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility, Session session) {
            StoredDocument document = Find(documentId, session);
            XamlExporter exporter = new XamlExporter();
            string xaml = string.Concat(pageIndexes.Select(i => exporter.ExportPage(document.Pages[i])));
            return Encoding.UTF8.GetBytes("<Pages>" + xaml + "</Pages>");
        }

        public DocumentData GetDocumentData(DocumentId documentId, Session session) {
            StoredDocument document = Find(documentId, session);
            return new DocumentData { DocumentName = document.Name, AvailableFormats = (ExportFormat[])Enum.GetValues(typeof(ExportFormat)) };
        }

        static StoredDocument Find(DocumentId documentId, Session session) {
            StoredDocument document = session.GetObjectByKey<StoredDocument>(documentId.Value);
            if(document == null)
                throw new ArgumentException("The specified document does not exist.");
            return document;
        }
    }
}
