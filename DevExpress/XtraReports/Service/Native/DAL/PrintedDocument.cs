using System;
using System.Collections;
using System.Linq;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpo;

namespace DevExpress.XtraReports.Service.Native.DAL {
    /// <summary>A print job of a built document as the session stores it: its state and the prepared content.</summary>
    public class PrintedDocument {
        public PrintedDocument() {
            Created = DateTime.Now;
        }
        public string Id { get; set; }
        public string DocumentId { get; set; }
        public DateTime Created { get; set; }
        public TaskStatus Status { get; set; }
        public int ProgressPosition { get; set; }
        public string Fault { get; set; }
        public bool ShouldStop { get; set; }
        public byte[] Content { get; set; }

        public static ICollection FindOutdated(DateTime criteria, Session session) {
            return session.Query<PrintedDocument>().Where(d => d.Created < criteria).ToList();
        }
    }
}
