// LANNETRA-INDEX-FILTERTYPE: General
// LANNETRA-INDEX-FILTERKEY: IMemoDataProvider
// LANNETRA-INDEX-FILTERTYPE: Interface
// LANNETRA-INDEX-FILTERKEY: IMemoDataProvider

namespace Lannetra.BuchhalterCommon.Memo.Interfaces
{
	/// <summary>
	/// Das Speicherformat für die Datenbank, File-Datenteil
	/// </summary>
	public class FileData
	{
		/// <summary>
		/// the datbase key for the note (not identical with id, because store list)
		/// </summary>
		public long Key { get; set; }
		/// <summary>
		/// the user id to locate the memo
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The Linkname
		/// </summary>
		public string Content { get; set; }
		/// <summary>
		/// The Filename f.e. F:\update\lohn\Docs\ArbProt\Bedienung_Arbeitsplatzdrucker-TCW2T-V7a-V8-Juli-09.pdf
		/// </summary>
		public string SourceLink { get; set; }
		/// <summary>
		/// The Filename f.e. F:\update\lohn\Docs\ArbProt\Bedienung_Arbeitsplatzdrucker-TCW2T-V7a-V8-Juli-09.pdf
		/// </summary>
		public string OriginalLink { get; set; }
		/// <summary>
		/// is for pdf and html - view
		/// </summary>
		public bool IsMarked { get; set; }
	}
}
