using System;
using System.IO;
using System.Threading;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpo;
using DevExpress.XtraReports.Service.Common;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>Prepares print jobs of built documents on a thread of the thread factory and answers for them from the session.</summary>
    public class DocumentPrintService : IDocumentPrintService {
        readonly IXRFactoryService factoryService;
        readonly IThreadFactoryService threadFactoryService;

        public DocumentPrintService(IXRFactoryService factoryService, IThreadFactoryService threadFactoryService) {
            this.factoryService = factoryService;
            this.threadFactoryService = threadFactoryService;
        }

        public PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility, Session session) {
            PrintId printId = new PrintId { Value = Guid.NewGuid().ToString() };
            IPrintMediator mediator = factoryService.CreatePrintMediator(printId, session, true);
            mediator.Status = TaskStatus.InProgress;
            mediator.Save();
            IDocumentPrinter printer = factoryService.CreateDocumentPrinter();
            threadFactoryService.Start(() => printer.PreparePages(documentId, printId, compatibility), ApartmentState.STA);
            return printId;
        }

        public void StopPrint(PrintId printId, Session session) {
            IPrintMediator mediator = factoryService.CreatePrintMediatorBasic(printId, session);
            mediator.ShouldStop = true;
            mediator.Save();
        }

        public PrintStatus GetPrintStatus(PrintId printId, Session session) {
            IPrintMediator mediator = factoryService.CreatePrintMediatorBasic(printId, session);
            return new PrintStatus { Status = mediator.Status, ProgressPosition = mediator.ProgressPosition, Fault = mediator.Fault };
        }

        public Stream GetPrintDocument(PrintId printId, Session session) {
            return factoryService.CreatePrintMediatorBasic(printId, session).Content;
        }
    }
}
