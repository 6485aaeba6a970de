/*
 * Supplies a DataGridView's content to the exporter through IGridDataProvider. Assigning the grid
 * captures its column count and selected row indexes. The alignment list, header row and
 * visibility check all skip hidden or zero-width columns, so they line up by position. Cell values
 * are read by row and column index, and near-zero numbers can be blanked. GridViewToExport must be
 * set before the other members are used, since they read the grid field directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Lannetra.Components.OfficeExport.MicrosoftGrid {
    public class MicrosoftGridDataProvider : IGridDataProvider {
        private DataGridView _gridViewToExport;
        public DataGridView GridViewToExport {
            get { return _gridViewToExport; }
            // Assigning a grid snapshots its column count and selection, so later selection
            // changes are not seen until it is assigned again. Assigning null keeps the previous
            // counts.
            set {
                _gridViewToExport = value;
                if (_gridViewToExport != null) {
                    ColumnCount = _gridViewToExport.Columns.Count;
                    // Collects each selected row's index and passes them to GridRowHandles
                    // together with the grid's total row count.
                    var selectedRows =  _gridViewToExport.SelectedRows.Cast<DataGridViewRow>().Select(dataGridViewRow => dataGridViewRow.Index);
                    SelectedRows = new GridRowHandles(selectedRows.ToArray(), _gridViewToExport.RowCount);
                    RowCount = SelectedRows.Count;
                }
            }
        }

        public DataGridExportOptions Options { get; set; }
        public int TotalExcelColumns { get; set; }
        public GridRowHandles SelectedRows { get; private set; }
        public int ColumnCount { get; private set; }
        public int RowCount { get; private set; }

        private List<Excel.HorizontalAlignment> _excelColumnProperties = null;

        /// <summary>
        /// Built on first read, then cached, with one entry per visible column in grid order.
        /// Assigning another grid later does not rebuild it.
        /// </summary>
        public ReadOnlyCollection<Excel.HorizontalAlignment> ExcelColumnProperties {
            get {
                if (_excelColumnProperties == null) {
                    _excelColumnProperties = new List<Excel.HorizontalAlignment>();
                    for (int columnNo = 0; columnNo <= ColumnCount - 1; columnNo++) {
                        if (IsGridColumnVisible(columnNo)) {
                            _excelColumnProperties.Add(GetColumnDataType(columnNo) == typeof(bool) 
                                ? Excel.HorizontalAlignment.Center
                                : Excel.HorizontalAlignment.Left);
                        }
                    }
                }
                return _excelColumnProperties.AsReadOnly();
            }
        }

        public bool IsGridColumnVisible(int currentColNumber) {
            var column = GetGridColumn(currentColNumber);
            // Hidden and zero-width columns are left out of both headers and alignments.
            if (!column.Visible || column.Width == 0) return false;
            return true;
        }

        public string GetGridColumnCaption(int currentColNumber) {
            return GetGridColumn(currentColNumber).HeaderText;
        }

        public TypeCode GetColumnDataTypeCode(int currentColNumber) {
            // Takes the type code of the column's value type.
            return Type.GetTypeCode(GetGridColumn(currentColNumber).ValueType);
        }

        public Type GetColumnDataType(int currentColNumber) {
            return GetGridColumn(currentColNumber).ValueType;
        }

        public int GetColumnWidthInChars(int currentColNumber) {
            // Divides the pixel width by the font size in points and rounds up. For example, 100
            // px with an 8.25 pt font gives 12.12, so 13.
            return Convert.ToInt32(Math.Ceiling(GetGridColumn(currentColNumber).Width / _gridViewToExport.Font.SizeInPoints));
        }

        public object GetGridCellValue(int currentRowNumber, int currentColNumber) {
            // Without the flag, the raw value is returned; the indexer takes column first, then
            // row.
            if ((Options & DataGridExportOptions.DoNotExportZeroValues) == 0) {
                return _gridViewToExport[currentColNumber, currentRowNumber].Value;
            }
            else {
                object value = _gridViewToExport[currentColNumber, currentRowNumber].Value;
                if (value == null)
                    return null;
                Type type = value.GetType();
                // Only runtime types of exactly double, float, int or decimal are tested. Values
                // inside ±0.000001 become null: 0.0000005 is blanked, while 0.00001 is kept. Other
                // types, such as long, pass through unchanged.
                if (type == typeof(double) || type == typeof(float)) {
                    double dbl = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    if (dbl > -0.000001 && dbl < 0.000001) return null;
                }
                else if (type == typeof(int) || type == typeof(decimal)) {
                    decimal d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    if (d > -0.000001m && d < 0.000001m) return null;
                }
                return value;
            }
        }

        private DataGridViewColumn GetGridColumn(int currentColNumber) {
            return _gridViewToExport.Columns[currentColNumber];
        }

        public string[][] GetColumnHeaders() {
            var headerCaptions = new System.Collections.Specialized.StringCollection();
            for (int columnNo = 0; columnNo <= ColumnCount - 1; columnNo++) {
                if (IsGridColumnVisible(columnNo))
                    headerCaptions.Add(GetGridColumnCaption(columnNo));
            }
            // Returns one header row holding the visible columns' captions in grid order.
            string[][] names = new string[1][];
            names[0] = new string[headerCaptions.Count];
            for (int headerIndex = 0; headerIndex < headerCaptions.Count; headerIndex++)
                names[0][headerIndex] = headerCaptions[headerIndex];
            return names;
        }
    }
}
