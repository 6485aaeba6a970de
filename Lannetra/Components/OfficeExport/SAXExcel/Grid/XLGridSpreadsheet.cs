using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Grid
{
	/// <summary>
	/// Writes the visible columns of a grid: one row per header row in bold, then the rows the
	/// provider's handles name, fetched in blocks of twenty.
	/// </summary>
	internal class XLGridSpreadsheet : XLDataSpreadsheet
	{
		private readonly ICachedGridDataProvider _dataProvider;
		private readonly List<int> _visibleColumns = new List<int>();
		private readonly List<IXLCellFormat> _columnFormats = new List<IXLCellFormat>();
		private string[][] _headers;

		public XLGridSpreadsheet(ICachedGridDataProvider dataProvider)
		{
			_dataProvider = dataProvider;
		}

		protected override void PreWriteOperations()
		{
			var styles = _SpreadsheetDocument.Styles;
			for (int col = 0; col < _dataProvider.ColumnCount; col++)
			{
				if (_dataProvider.IsGridColumnVisible(col))
					_visibleColumns.Add(col);
			}
			_headers = _dataProvider.GetColumnHeaders() ?? new string[0][];

			DataCellFormat = styles.DefaultCellFormat;
			var font = (Font)styles.DefaultFont.Font.CloneNode(true);
			font.Bold = new Bold();
			HeaderCellFormat = (XLCellFormat)styles.DefaultCellFormat.Clone();
			HeaderCellFormat.Font = new XLFont(styles.Fonts, font);

			// ExcelColumnProperties holds one alignment per visible column.
			var alignments = _dataProvider.ExcelColumnProperties;
			for (int i = 0; i < _visibleColumns.Count; i++)
			{
				IXLCellFormat columnFormat = styles.DefaultCellFormat.Clone();
				if (alignments != null && i < alignments.Count)
				{
					columnFormat.Alignment = new Alignment
					{
						Horizontal = XLAlignmentConverter.ToOpenDocumentAlignment((XLHorizontalAlignment)alignments[i])
					};
				}
				_columnFormats.Add(columnFormat);

				var column = new Column
				{
					Min = Convert.ToUInt32(i + 1),
					Max = Convert.ToUInt32(i + 1),
					Width = _dataProvider.GetColumnWidthInChars(_visibleColumns[i]),
					CustomWidth = true
				};
				SheetElements.Columns.Append(column);
			}
		}

		protected override void WriteSheetViews()
		{
			// A sheetViews element needs one sheetView; the header rows stay in view.
			Writer.FreezeRows(_headers.Length);
		}

		protected override void WriteHeader()
		{
			var cell = new XLCell(_SpreadsheetDocument.Styles.CellFormatCache);
			foreach (var headerRow in _headers)
			{
				Writer.StartRow();
				foreach (var caption in headerRow)
				{
					cell.CellFormat = HeaderCellFormat;
					cell.Value = caption;
					Writer.WriteCell(cell);
				}
				Writer.EndRow();
			}
		}

		protected override void WriteDataCells()
		{
			var cell = new XLCell(_SpreadsheetDocument.Styles.CellFormatCache);
			var handles = _dataProvider.SelectedRows;
			var rowCount = _dataProvider.RowCount;
			object[][] block = null;
			var blockStart = 0;
			while (!handles.EndOfArray)
			{
				var row = handles.GetHandleRelative(0);
				// A block holds the rows from its start up to twenty, and never past RowCount.
				var inBlock = block != null && row >= blockStart && row < blockStart + 20 && row < rowCount;
				if (!inBlock && row < rowCount)
				{
					block = _dataProvider.GetTwentyRows(row);
					blockStart = row;
					inBlock = true;
				}

				Writer.StartRow();
				for (int i = 0; i < _visibleColumns.Count; i++)
				{
					var col = _visibleColumns[i];
					cell.CellFormat = _columnFormats[i];
					cell.Value = inBlock ? block[row - blockStart][col] : _dataProvider.GetGridCellValue(row, col);
					Writer.WriteCell(cell);
				}
				Writer.EndRow();
				handles.UpdateCursor(1);
			}
		}
	}
}
