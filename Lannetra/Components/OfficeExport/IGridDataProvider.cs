/*
 * Describes what an export reads from a grid: row and column counts, per-column data type, width,
 * caption, visibility and Excel horizontal alignment, header text and the selected rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Lannetra.Components.OfficeExport.Excel;

namespace Lannetra.Components.OfficeExport
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Interface needs to have some complexity")]
	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Avoid writing bollocky code"), ]
	public interface IGridDataProvider
	{
		int ColumnCount { get; }
		ReadOnlyCollection<HorizontalAlignment> ExcelColumnProperties { get; }
		int RowCount { get; }
		GridRowHandles SelectedRows { get; }
		/// <summary>
		/// A column's data type is offered both as a Type and as a TypeCode.
		/// </summary>
		Type GetColumnDataType(int currentColNumber);
		TypeCode GetColumnDataTypeCode(int currentColNumber);
		string[][] GetColumnHeaders();
		int GetColumnWidthInChars(int currentColNumber);
		/// <summary>
		/// Cells are addressed by row number first, then column number.
		/// </summary>
		object GetGridCellValue(int currentRowNumber, int currentColNumber);
		string GetGridColumnCaption(int currentColNumber);
		bool IsGridColumnVisible(int currentColNumber);
	}
}
