/*
 * Extends IFactoryService with settable factory delegates. Assigning a different function replaces
 * how nested parameter collectors, document printers, document builders, data context services,
 * page-build strategies and print mediators are created.
 */
using System;

using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Data.Browsing.Design;

using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.Service.Common;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IXRFactoryService : IFactoryService {
		Func<NestedParameterCollector> CreateNestedParameterCollector { get; set; }
		Func<IDocumentPrinter> CreateDocumentPrinter { get; set; }
		Func<IDocumentBuilder> CreateDocumentBuilder { get; set; }
		Func<XtraReport, IDataContextService> CreateDataContextService { get; set; }
        Func<WebBackgroundPageBuildEngineStrategy> CreatePageBuildStrategy { get; set; }
        /// <summary>
        /// Takes a PrintId, an Xpo Session and a flag, and returns the IPrintMediator used for that
        /// print job.
        /// </summary>
        Func<PrintId, DevExpress.Xpo.Session, bool, IPrintMediator> CreatePrintMediator { get; set; }
    }
}
