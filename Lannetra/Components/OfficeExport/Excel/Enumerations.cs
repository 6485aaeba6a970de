/*
 * Defines the Excel export's open modes, a solid fill pattern, and horizontal alignment values.
 */
namespace Lannetra.Components.OfficeExport.Excel
{
	public enum EnumOpenMode
	{
		Temporary,

		Save
	}

	public enum FillPattern
	{
		Solid
	}

	public enum HorizontalAlignment
	{
		Left = 0,
		Center = 1,
		Right = 2
	}
}
