/*
 * Adapts a Janus GridEX grid so the Excel export can read it through IGridDataProvider. Setting
 * GridToExport records the root table's column count and builds SelectedRows from the distinct
 * positions of the selected items and the grid's row count. RowCount is then taken from
 * SelectedRows. Every column and cell helper reads the stored grid, so GridToExport must be set
 * first. Header captions and column alignments both skip the same columns, the hidden or
 * zero-width ones, so they line up entry for entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Components.OfficeExport
{
    internal class JanusGridDataProvider : IGridDataProvider
    {
        private Janus.Windows.GridEX.GridEX _gridToExport;
        private List<Excel.HorizontalAlignment> _excelColumnProperties;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Janus.Windows.GridEX.GridEX GridToExport
        {
            get
            {
                return _gridToExport;
            }
            set
            {
                _gridToExport = value;

                // need to do stuff with other properties if value isn't null
                if (_gridToExport != null)
                {
                    // Only the root table's columns are counted, and every column index in this
                    // class refers to RootTable.Columns.
                    ColumnCount = _gridToExport.RootTable.Columns.Count;

                    // collect the distinct positions of the selected rows
                    int[] selectedRows = null;

                    if (_gridToExport.SelectedItems != null)
                    {
                        // The dictionary acts as a set: an item position selected more than once
                        // is kept once, so positions 3, 5, 3 give the keys 3 and 5.
                        var selectedRowNumbers = new Dictionary<int, int>();

                        for (int i = 0; i < _gridToExport.SelectedItems.Count; i++)
                        {
                            int selectedRowNumber = _gridToExport.SelectedItems[i].GetRow().Position;

                            if (!selectedRowNumbers.ContainsKey(selectedRowNumber))
                            {
                                selectedRowNumbers.Add(selectedRowNumber, selectedRowNumber);
                            }
                        }

                        selectedRows = new int[selectedRowNumbers.Keys.Count];
                        selectedRowNumbers.Keys.CopyTo(selectedRows, 0);
                    }

                    // The handles get the selected positions, or null when SelectedItems is null,
                    // together with the grid's total row count.
                    SelectedRows = new GridRowHandles(selectedRows, _gridToExport.RowCount);
                    // RowCount is whatever SelectedRows counts, not necessarily the grid's own
                    // RowCount.
                    RowCount = SelectedRows.Count;
                }
            }
        }

        public JanusGridDataProvider()
        {
        }

        public ReadOnlyCollection<Excel.HorizontalAlignment> ExcelColumnProperties
        {
            get
            {
                // The list is built on first read and then kept, so later reads return the same
                // alignments.
                if (_excelColumnProperties == null)
                {
                    _excelColumnProperties = new List<Excel.HorizontalAlignment>();
                    for (int i = 0; i <= (ColumnCount - 1); i++)
                    {
                        if (IsGridColumnVisible(i))
                        {
                            var columnDataType = GetColumnDataType(i);

                            // Right alignment is the default for every type other than bool and
                            // string, so numeric and date columns stay right-aligned.
                            Excel.HorizontalAlignment columnAlignment = Excel.HorizontalAlignment.Right;
                            if (columnDataType == typeof(bool))
                            {
                                columnAlignment = Excel.HorizontalAlignment.Center;
                            }
                            else if (columnDataType == typeof(string))
                            {
                                columnAlignment = Excel.HorizontalAlignment.Left;
                            }

                            // Entries are added only for visible columns, so entry k is the k-th
                            // visible column and not grid column k.
                            _excelColumnProperties.Add(columnAlignment);
                        }
                    }
                }

                return _excelColumnProperties.AsReadOnly();
            }
        }

        public GridRowHandles SelectedRows { get; private set; }

        /// <summary>
        /// Count of grid's columns.
        /// </summary>
        public int ColumnCount { get; private set; }

        /// <summary>
        /// Count of grid's rows (or selected rows, if only those are to be exported).
        /// </summary>
        public int RowCount { get; private set; }

        /// <summary>
        /// Checks if the given column is visible in the Janus grid or not.
        /// </summary>
        /// <param name="currentColNumber">
        /// The column to check.
        /// </param>
        /// <returns>
        /// A System.Boolean value.<br></br>
        /// <b>true</b> if the column is visible.<br></br>
        /// <b>false</b> if the column is not visible.
        /// </returns>
        public bool IsGridColumnVisible(int currentColNumber)
        {
            var gridColumn = GetGridColumn(currentColNumber);
            // A column counts as visible only when Visible is set and its width is nonzero. A
            // column narrowed to zero width is treated as hidden.
            return !(!gridColumn.Visible || gridColumn.Width == 0);
        }

        /// <summary>
        /// Gets the caption of the given column in the Janus grid.
        /// </summary>
        /// <param name="currentColNumber">
        /// The column to get the caption of.
        /// </param>
        /// <returns>
        /// The caption of the column.
        /// </returns>
        public string GetGridColumnCaption(int currentColNumber)
        {
            return GetGridColumn(currentColNumber).Caption;
        }

        public string[][] GetColumnHeaders()
        {
            var headerCaptionsCollection = new StringCollection();

            for (int i = 0; i <= (ColumnCount - 1); i++)
            {
                if (IsGridColumnVisible(i))
                {
                    headerCaptionsCollection.Add(GetGridColumnCaption(i));
                }
            }

            // The headers are returned as a jagged array with a single row, shaped [1][n], where n
            // is the number of visible columns.
            var headerCaptionsArray = new[] { new string[headerCaptionsCollection.Count] };
            for (int i = 0; i < headerCaptionsCollection.Count; i++)
            {
                headerCaptionsArray[0][i] = headerCaptionsCollection[i];
            }

            return headerCaptionsArray;
        }

        public TypeCode GetColumnDataTypeCode(int currentColNumber)
        {
            return GetGridColumn(currentColNumber).DataTypeCode;
        }

        public Type GetColumnDataType(int currentColNumber)
        {
            return GetGridColumn(currentColNumber).Type;
        }

        public int GetColumnWidthInChars(int currentColNumber)
        {
            // The pixel width is divided by the font size in points and rounded up. For example,
            // width 100 at 9 points gives 11.1, which becomes 12 characters.
            return Convert.ToInt32(Math.Ceiling(((GetGridColumn(currentColNumber)).Width / _gridToExport.Font.SizeInPoints)));
        }

        public object GetGridCellValue(int currentRowNumber, int currentColNumber)
        {
            // The column index goes straight into Cells, so callers pass the grid column index,
            // not a position among the visible columns.
            return _gridToExport.GetRow(currentRowNumber).Cells[currentColNumber].Value;
        }

        private Janus.Windows.GridEX.GridEXColumn GetGridColumn(int currentColNumber)
        {
            return _gridToExport.RootTable.Columns[currentColNumber];
        }
    }
}
