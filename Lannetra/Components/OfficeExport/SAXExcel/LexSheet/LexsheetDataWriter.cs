/*
 * Streams the sheet data through XLWriter. Each non-null row becomes a start element, its cells
 * and an end element, and each null row becomes one empty row element. One Row and one XLCell
 * instance are reused for every row and cell.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
	internal class LexsheetDataWriter
		: LexsheetIterator
	{
		public LexsheetDataWriter( XLSpreadsheetDocument spreadsheetDocument, LexSheetData sheetData, ColumnFormats columnFormats, XLWriter writer )
			: base( sheetData )
		{
			_writer = writer;
			_row = new Row();
			_cell = new XLCell( spreadsheetDocument.Styles.CellFormatCache );
			_columnFormats = columnFormats;
		}

		protected override void OnStartRow( int rowIndex )
		{
			_writer.WriteStartElement( _row );
		}

		protected override void OnEndRow( int rowIndex )
		{
			_writer.WriteEndElement();
		}

		protected override void OnRow( int rowIndex )
		{
			_writer.WriteElement( _row );
		}

		protected override void OnCell( int rowIndex, int columnIndex, object cellValue )
		{
			// The format and value are reset before each write, because the same cell object
			// carries the previous cell's state.
			_cell.CellFormat = _columnFormats.GetColumnFormat( columnIndex );
			_cell.Value = cellValue;
			_writer.WriteCell( _cell );
		}

		private readonly XLWriter _writer;
		private readonly Row _row;
		private readonly XLCell _cell;
		private readonly ColumnFormats _columnFormats;
	}
}
