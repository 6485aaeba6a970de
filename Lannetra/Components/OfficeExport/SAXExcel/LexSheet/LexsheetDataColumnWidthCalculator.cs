/*
 * Walks the sheet data once and, for the columns listed in ColumnsToAdjustToContents, raises each
 * stored column width to the measured text width of its cells. The results go into the shared
 * ColumnFormats, so widths can only grow. The row hooks do nothing because only cells are
 * measured.
 */
using System;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
	internal class LexsheetDataColumnWidthCalculator
		: LexsheetIterator
	{
		public LexsheetDataColumnWidthCalculator( XLSpreadsheetDocument spreadsheetDocument, LexSheetData sheetData, ColumnFormats columnFormats )
			: base( sheetData )
		{
			_columnFormats = columnFormats;
			_spreadsheetDocument = spreadsheetDocument;
		}

		protected override void OnStartRow( int rowIndex )
		{
		}

		protected override void OnEndRow( int rowIndex )
		{
		}

		protected override void OnRow( int rowIndex )
		{
		}

		protected override void OnCell( int rowIndex, int columnIndex, object value )
		{
			if ( SheetData.ColumnsToAdjustToContents.Contains( columnIndex ) )
			{
				// If the column format has no font, the document's default font is used for
				// measuring.
				var font = _columnFormats.GetColumnFormat( columnIndex ).Font ?? _spreadsheetDocument.Styles.DefaultFont;
				// A null cell value is measured as an empty string.
				var cellWidth = XLCell.GetStringWidth( Convert.ToString( value ), font.Font );
				
				// only widen
				if( _columnFormats.GetColumnWidth( columnIndex ) < cellWidth )
					_columnFormats.SetColumnWidth( columnIndex, cellWidth );
			}
		}

		private readonly ColumnFormats _columnFormats;
		private readonly XLSpreadsheetDocument _spreadsheetDocument;
	}
}
