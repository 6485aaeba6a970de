/*
 * Adapts a DevExpress GridView to IGridDataProvider so GridExporter can read it by column index.
 * Assigning a view, directly or through a GridControl's main view, captures the column count and
 * the selected rows. The column methods resolve positions through GetGridColumn, which indexes
 * every column including hidden ones. ExcelColumnProperties and GetColumnHeaders both skip hidden
 * columns in grid order, so their entries line up with each other but not with grid column
 * numbers.
 */
namespace Lannetra.Components.OfficeExport
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;

    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    using Excel;

    public class DevExpressGridDataProvider : IGridDataProvider
    {
        private GridView _gridViewToExport;
        private List<HorizontalAlignment> _excelColumnProperties;

        /// <summary>
        /// A view must be assigned before any other member is used; until then every column method
        /// dereferences a null view and throws.
        /// </summary>
        public DevExpressGridDataProvider()
        {
            // Intentionally empty.
        }

        public GridControl GridToExport
        {
            get
            {
                // This reads through the view, so it throws if no view has been assigned.
                return GridViewToExport.GridControl;
            }

            set
            {
                if (value != null)
                {
                    // A null control is ignored; a main view that is not a GridView makes this
                    // cast throw InvalidCastException.
                    GridViewToExport = (GridView)value.MainView;
                }
            }
        }

        public GridView GridViewToExport
        {
            get
            {
                return _gridViewToExport;
            }

            set
            {
                _gridViewToExport = value;

                // Assigning null stores null but keeps the counts and selected rows of the
                // previous view.
                if (_gridViewToExport != null)
                {
                    ColumnCount = _gridViewToExport.Columns.Count;

                    // Build the GridRowHandle collection of selected rows
                    SelectedRows = new GridRowHandles(_gridViewToExport.GetSelectedRows(), _gridViewToExport.DataRowCount);

                    // RowCount is the size of the selected-row collection, not the view's total
                    // DataRowCount.
                    RowCount = SelectedRows.Count;
                }
            }
        }

        public int TotalExcelColumns { get; set; }

        public GridRowHandles SelectedRows { get; private set; }

        public int ColumnCount { get; private set; }

        public int RowCount { get; private set; }

        public ReadOnlyCollection<HorizontalAlignment> ExcelColumnProperties
        {
            get
            {
                // Do we have it already?
                if (_excelColumnProperties == null)
                {
                    // Nope...
                    _excelColumnProperties = new List<HorizontalAlignment>();

                    // The list is built once on first read and then cached, so assigning a
                    // different view later does not refresh it.
                    for (int gridColNumber = 0; gridColNumber <= ColumnCount - 1; gridColNumber++)
                    {
                        // Don't do hidden columns...
                        if (IsGridColumnVisible(gridColNumber))
                        {
                            // Get the datatype of the grid column
                            Type dataType = GetColumnDataType(gridColNumber);

                            // Booleans are centred, strings align left, and every other type
                            // defaults to right. Types are compared exactly, so a nullable bool
                            // column gets Right. For example, visible string Name, hidden int Id
                            // and visible bool Active give [Left, Center].
                            HorizontalAlignment toAdd = HorizontalAlignment.Right;

                            if (dataType == typeof(Boolean))
                            {
                                toAdd = HorizontalAlignment.Center;
                            }
                            else if (dataType == typeof(string))
                            {
                                toAdd = HorizontalAlignment.Left;
                            }

                            _excelColumnProperties.Add(toAdd);
                        }
                    }
                }

                return _excelColumnProperties.AsReadOnly();
            }
        }

        /// <summary>
        /// A column counts as hidden when either Visible is false or its Width is zero.
        /// </summary>
        public bool IsGridColumnVisible(int currentColNumber)
        {
            GridColumn gridColumn = GetGridColumn(currentColNumber);

            // Don't do hidden columns...
            if (!gridColumn.Visible || gridColumn.Width == 0)
            {
                return false;
            }

            return true;
        }

        public string GetGridColumnCaption(int currentColNumber)
        {
            GridColumn gridColumn = GetGridColumn(currentColNumber);
            return gridColumn.Caption;
        }

        public TypeCode GetColumnDataTypeCode(int currentColNumber)
        {
            // Type.GetTypeCode returns Object for Nullable<T> columns, not the underlying type's
            // code.
            GridColumn gridColumn = GetGridColumn(currentColNumber);
            // This reports the type code of the column's data type.
            return Type.GetTypeCode(gridColumn.ColumnType);
        }

        public Type GetColumnDataType(int currentColNumber)
        {
            GridColumn gridColumn = GetGridColumn(currentColNumber);
            return gridColumn.ColumnType;
        }

        public int GetColumnWidthInChars(int currentColNumber)
        {
            GridColumn gridColumn = GetGridColumn(currentColNumber);
            // VisibleWidth is divided by the font's point size in floating point and rounded up: a
            // width of 100 with an 8.25-point font gives 12.12, so 13.
            return Convert.ToInt32(Math.Ceiling(gridColumn.VisibleWidth / _gridViewToExport.GridControl.Font.SizeInPoints));
        }

        public object GetGridCellValue(int currentRowNumber, int currentColNumber)
        {
            GridColumn gridColumn = GetGridColumn(currentColNumber);
            // currentRowNumber is passed unchanged as the view's row handle.
            return _gridViewToExport.GetRowCellValue(currentRowNumber, gridColumn);
        }

        private GridColumn GetGridColumn(int currentColNumber)
        {
            // This indexes the full Columns collection by position, hidden columns included.
            GridColumn gridColumn = _gridViewToExport.Columns[currentColNumber];
            return gridColumn;
        }

        public string[][] GetColumnHeaders()
        {
            StringCollection headerRow = new StringCollection();

            for (int gridColNumber = 0; gridColNumber <= ColumnCount - 1; gridColNumber++)
            {
                // Don't do hidden columns...
                if (IsGridColumnVisible(gridColNumber))
                {
                    // Get the Excel column name
                    headerRow.Add(GetGridColumnCaption(gridColNumber));
                }
            }

            // Only a single header row is returned: headers[0] holds the visible captions in grid
            // order, for example {"Name", "Active"} for the columns above. The StringCollection
            // only buffers them until the count is known.
            var headers = new string[1][];
            headers[0] = new string[headerRow.Count];

            for (int counter = 0; counter < headerRow.Count; counter++)
            {
                headers[0][counter] = headerRow[counter];
            }

            return headers;
        }
    }
}
