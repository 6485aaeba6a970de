// LANNETRA-INDEX-FILTERTYPE: General
// LANNETRA-INDEX-FILTERKEY: OptionData
// LANNETRA-INDEX-FILTERTYPE: Interface
// LANNETRA-INDEX-FILTERKEY: OptionData

namespace Lannetra.BuchhalterCommon.Memo.Interfaces
{
	/// <summary>
	/// Option Data for Administration options
	/// </summary>
	public class OptionData
	{
		/// <summary>
		/// In file = "TemplatePath"<br />
		/// in memos = "MemosPath"
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The Option text
		/// </summary>
		public string Content { get; set; }
	}
}
