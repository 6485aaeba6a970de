using System.Collections.Generic;
using System.Runtime.Serialization;
using EBalanceData.Common;
using EBalanceWriter.ReportDialog;

namespace EBalanceWriter
{
	/// <summary>
	/// Section im Druck-Dialog
	/// </summary>
	[DataContract]
	public class PrintDialogSection
	{
		/// <summary>
		/// Section im Druckdialog
		/// </summary>
		/// <param name="sectionType"></param>
		public PrintDialogSection(PrintDialogSectionType sectionType)
		{
			// The report list starts empty so callers can add reports right away; the setter is
			// private.
			Reports = new List<PrintDialogReport>();

			SectionType = sectionType;
			// The display name comes from the enum's description and is what ToString shows in the
			// dialog list.
			Name = sectionType.GetDescription();
		}

		/// <summary>
		/// Gruppenname (Nur Bezeichnung, nicht drückbar)
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gruppentyp
		/// </summary>
		[DataMember]
		public PrintDialogSectionType SectionType { get; set; }

		/// <summary>
		/// Liste der zugehörigen drückbaren Berichte
		/// </summary>
		[DataMember]
		public IList<PrintDialogReport> Reports { get; private set; }

		/// <summary>
		/// Output
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Name;
		}
	}
}
