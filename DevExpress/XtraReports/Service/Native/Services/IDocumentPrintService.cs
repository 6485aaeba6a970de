/*
 * Sets out the server-side print contract matching IReportService's print operations, with an
 * added Xpo Session; StartPrint turns a DocumentId into the PrintId that the other three methods
 * take.
 */
using System.IO;

using DevExpress.Xpo;

using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.Service.Common;

namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IDocumentPrintService {
	    PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility, Session session);
        void StopPrint(PrintId printId, Session session);
        PrintStatus GetPrintStatus(PrintId printId, Session session);
		Stream GetPrintDocument(PrintId printId, Session session);
    }
}
