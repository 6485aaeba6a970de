/*
 * Base class for single-pass walks over sheet data. IterateAndProcessData visits the rows in list
 * order, calling OnRow for each null row. For every other row it calls OnStartRow, then OnCell for
 * each column, then OnEndRow.
 */
namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
	internal abstract class LexsheetIterator : IDataIterator
	{
		protected abstract void OnStartRow( int rowIndex );
		protected abstract void OnEndRow( int rowIndex );
		protected abstract void OnRow( int rowIndex );
		protected abstract void OnCell( int rowIndex, int columnIndex, object value );

		protected LexsheetIterator( LexSheetData sheetData )
		{
			SheetData = sheetData;
		}

		public void IterateAndProcessData()
		{
			var rowIndex = 0;
			foreach ( var rowData in SheetData.RowDataList )
			{
				// Null rows still advance rowIndex, so the indices passed to the hooks match list
				// positions.
				var isEmptyRow = rowData == null;
				if ( isEmptyRow )
				{
					OnRow( rowIndex );
				}
				else
				{
					OnStartRow( rowIndex );
					// Bounded by the row's ColumnCount rather than by the length of Data.
					for ( var columnIndex = 0; columnIndex < rowData.ColumnCount; columnIndex++ )
					{
						OnCell( rowIndex, columnIndex, rowData.Data[columnIndex] );
					}
					OnEndRow( rowIndex );
				}

				rowIndex++;
			}
		}

		protected LexSheetData SheetData;
	}
}
