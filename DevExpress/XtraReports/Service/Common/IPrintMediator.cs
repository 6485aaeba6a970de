/*
 * Holds a print job's shared state (status, progress, fault, output stream and stop flag), which
 * Save persists.
 */
using System.IO;

using DevExpress.Xpf.Printing.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Common {
	public interface IPrintMediator {
		TaskStatus Status { get; set; }
		int ProgressPosition { get; set; }
		ServiceFault Fault { get; set; }
		Stream Content { get; set; }
		bool ShouldStop { get; set; }

		void Save();
	}
}
