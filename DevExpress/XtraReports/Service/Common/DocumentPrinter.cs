using System;
using System.IO;
using System.Text;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.XamlExport;
using DevExpress.Xpo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using TaskStatus = DevExpress.Xpf.Printing.ServiceModel.DataContracts.TaskStatus;

namespace DevExpress.XtraReports.Service.Common {
    /// <summary>Prepares a built document's pages for printing: their XAML, one page after the other, as the print job's content.</summary>
    public class DocumentPrinter : IDocumentPrinter {
        public void PreparePages(DevExpress.Xpf.Printing.ServiceModel.DataContracts.DocumentId documentId, PrintId printId, PageCompatibility compatibility) {
            Session session = new Session();
            PrintMediator mediator = new PrintMediator(printId, session, true);
            try {
                StoredDocument document = session.GetObjectByKey<StoredDocument>(documentId.Value);
                XamlExporter exporter = new XamlExporter();
                StringBuilder xaml = new StringBuilder();
                for(int i = 0; i < document.Pages.Count && !mediator.ShouldStop; i++) {
                    xaml.Append(exporter.ExportPage(document.Pages[i]));
                    mediator.ProgressPosition = 100 * (i + 1) / document.Pages.Count;
                }
                mediator.Content = new MemoryStream(Encoding.UTF8.GetBytes(xaml.ToString()));
                mediator.Status = TaskStatus.Completed;
            } catch(Exception e) {
                mediator.Fault = new DevExpress.Xpf.Printing.ServiceModel.DataContracts.ServiceFault { Message = e.Message };
                mediator.Status = TaskStatus.Fault;
            }
            mediator.Save();
        }
    }
}
