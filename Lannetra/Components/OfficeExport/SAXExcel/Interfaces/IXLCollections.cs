using DocumentFormat.OpenXml.Spreadsheet;

namespace Lannetra.Components.OfficeExport.SAXExcel.Interfaces
{
	internal interface IXLFonts : IXLCollection<Font>
	{
	}

	internal interface IXLFills : IXLCollection<Fill>
	{
	}

	internal interface IXLCellFormats : IXLCollection<CellFormat>
	{
	}

	internal interface IXLNumberingFormats : IXLCollection<NumberingFormat>
	{
	}

	/// <summary>
	/// A number format as a cell format refers to it: built in or custom.
	/// </summary>
	internal interface IXLBaseNumberingFormat
	{
		uint Id { get; }
	}
}
