/*
 * Declares the internal contracts for building spreadsheet styles. A cell format bundles a fill, a
 * font, a numbering format and an alignment, and it can be cloned. A cache derives date, decimal,
 * text and text-wrap variants from a given cell format. Collections append Open XML elements under
 * uint indices and can look up an element's index.
 */
using System.Diagnostics.CodeAnalysis;
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;

namespace Lannetra.Components.OfficeExport.SAXExcel.Interfaces
{
	internal interface IXLCellFormat : IXLElement
	{
		DocumentFormat.OpenXml.Spreadsheet.CellFormat CellFormat { get; }
		XLFill Fill { get; set; }
		XLFont Font { get; set; }
		IXLBaseNumberingFormat NumberingFormat { get; set; }
		DocumentFormat.OpenXml.Spreadsheet.Alignment Alignment { get; set; }
		IXLCellFormat Clone();
	}

	internal interface IXLCellFormatCache
	{
		IXLCellFormat AddDateFormat(IXLCellFormat cellFormat);
		IXLCellFormat AddDecimalFormat(IXLCellFormat cellFormat);
		IXLCellFormat AddTextFormat(IXLCellFormat cellFormat);
		IXLCellFormat AddTextWrap(IXLCellFormat cellFormat);
	}

	internal interface IXLCollection<in TItem> where TItem : OpenXmlElement
	{
		uint Append(TItem fill);
		bool TryGetId(TItem element, out uint index);
	}

	internal interface IXLElement
	{
		uint Id { get; }
		uint Append();
	}
}

namespace Lannetra.Components.OfficeExport.SAXExcel
{
	/// <summary>
	/// Uses the same numeric values as the Excel namespace's HorizontalAlignment, so a value can be
	/// cast between the two enums unchanged.
	/// </summary>
	public enum XLHorizontalAlignment
	{
		Left = 0,
		Center = 1,
		Right = 2
	}
}
