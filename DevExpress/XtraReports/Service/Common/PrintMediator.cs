using System.IO;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpo;
using DevExpress.XtraReports.Service.Native.DAL;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using TaskStatus = DevExpress.Xpf.Printing.ServiceModel.DataContracts.TaskStatus;

namespace DevExpress.XtraReports.Service.Common {
    /// <summary>The state of a print job in the session's printed document; Save stores it.</summary>
    public class PrintMediator : IPrintMediator {
        readonly Session session;
        readonly PrintedDocument document;

        public PrintMediator(PrintId printId, Session session, bool createPrintDocument) {
            this.session = session;
            document = session.GetObjectByKey<PrintedDocument>(printId.Value);
            if(document == null && createPrintDocument)
                document = new PrintedDocument { Id = printId.Value };
        }

        public TaskStatus Status { get { return document.Status; } set { document.Status = value; } }
        public int ProgressPosition { get { return document.ProgressPosition; } set { document.ProgressPosition = value; } }
        public ServiceFault Fault {
            get { return document.Fault == null ? null : new ServiceFault { Message = document.Fault }; }
            set { document.Fault = value == null ? null : value.Message; }
        }
        public Stream Content {
            get { return document.Content == null ? null : new MemoryStream(document.Content); }
            set { using(MemoryStream copy = new MemoryStream()) { value.CopyTo(copy); document.Content = copy.ToArray(); } }
        }
        public bool ShouldStop { get { return document.ShouldStop; } set { document.ShouldStop = value; } }
        public string DocumentId { get { return document.DocumentId; } set { document.DocumentId = value; } }

        public void Save() {
            session.Save(document);
        }
    }
}
