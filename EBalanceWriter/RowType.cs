namespace EBalanceWriter
{
	/// <summary>
	/// Type of a row for a pdf export
	/// </summary>
	public enum RowType
	{
		/// <summary>
		/// Marks how a row is treated in the pdf export: a plain row, a header, or a summary.
		/// </summary>
		None,

		Header,

		Summary,

		Sum = Summary
	}
}
