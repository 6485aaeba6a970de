/*
 * Describes one report entry in the print dialog, serializable through its data members. The name
 * starts as the report type's description, and ToString shows it.
 */
using System;
using System.Runtime.Serialization;

using EBalanceData.Common;
using EBalanceData.Model.Enums;

namespace EBalanceWriter
{
	[DataContract]
	public class PrintDialogReport
	{
		public PrintDialogReport(PrintDialogReportType reportType)
		{
			this.ReportType = reportType;
			this.Name = reportType.GetDescription();
		}

		[DataMember]
		public String Name { get; set; }

		[DataMember]
		public Boolean Checked { get; set; }

		[DataMember]
		public PrintDialogReportType ReportType { get; set; }

		public override String ToString()
		{
			return this.Name;
		}
	}
}
