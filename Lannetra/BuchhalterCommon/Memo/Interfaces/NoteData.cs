// LANNETRA-INDEX-FILTERTYPE: General
// LANNETRA-INDEX-FILTERKEY: IMemoDataProvider
// LANNETRA-INDEX-FILTERTYPE: Interface
// LANNETRA-INDEX-FILTERKEY: IMemoDataProvider

namespace Lannetra.BuchhalterCommon.Memo.Interfaces
{
	/// <summary>
	/// Das Speicherformat für die Datenbank, Notiz-Teil
	/// </summary>
	public class NoteData
	{
		/// <summary>
		/// the datbase key for the note (not identical with id)
		/// </summary>
		public long Key { get; set; }
		/// <summary>
		/// the user id to locate the memo
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// the memo text
		/// </summary>
		public string Content { get; set; }
	}
}
