// Stand-in for DevExpress XtraGrid's GridView: rows and column values come from the grid
// control's DataSource (list or DataTable); row handles are list positions. Options and
// appearances are held for the grid control, which shows the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never
    }

    public class BaseView : ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, object value, string displayText)
        {
            Column = column;
            RowHandle = rowHandle;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; private set; }

        public int RowHandle { get; private set; }

        public object Value { get; private set; }

        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            OddRow = new AppearanceObject();
            EvenRow = new AppearanceObject();
            FocusedRow = new AppearanceObject();
            HideSelectionRow = new AppearanceObject();
            HeaderPanel = new AppearanceObject();
            HorzLine = new AppearanceObject();
            VertLine = new AppearanceObject();
            SelectedRow = new AppearanceObject();
        }

        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject VertLine { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowZoomDetail { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsView
    {
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowPreview { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public class GridView : BaseView
    {
        private readonly List<int> _selectedRows = new List<int>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new List<GridColumnSortInfo>();
            Appearance = new GridViewAppearances();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsDetail = new GridOptionsDetail();
            OptionsMenu = new GridOptionsMenu();
            OptionsSelection = new GridOptionsSelection();
            OptionsView = new GridOptionsView();
            OptionsFilter = new GridOptionsFilter();
            OptionsNavigation = new GridOptionsNavigation();
        }

        public event EventHandler<CustomColumnDisplayTextEventArgs> CustomColumnDisplayText;

        public event EventHandler<RowCellStyleEventArgs> RowCellStyle;

        public GridControl GridControl { get; set; }

        public GridColumnCollection Columns { get; private set; }

        public List<GridColumnSortInfo> SortInfo { get; private set; }

        public GridViewAppearances Appearance { get; private set; }

        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }

        public int LevelIndent { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public int RowHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public int DataRowCount
        {
            get { return List == null ? 0 : List.Count; }
        }

        /// <summary>
        /// The row that has the focus in the grid control, else -1.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                var grid = GridControl == null ? null : GridControl.Grid;
                return grid != null && grid.CurrentRow != null ? grid.CurrentRow.Index : -1;
            }
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var property = GetProperty(fieldName);
            return property == null || rowHandle < 0 || rowHandle >= List.Count ? null : property.GetValue(List[rowHandle]);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public void SelectRow(int rowHandle)
        {
            if (!_selectedRows.Contains(rowHandle))
                _selectedRows.Add(rowHandle);
        }

        /// <summary>
        /// Rows selected by SelectRow and those selected in the grid control.
        /// </summary>
        public int[] GetSelectedRows()
        {
            var rows = new List<int>(_selectedRows);
            if (GridControl != null)
            {
                foreach (DataGridViewRow row in GridControl.Grid.SelectedRows)
                {
                    if (!rows.Contains(row.Index))
                        rows.Add(row.Index);
                }
            }
            return rows.ToArray();
        }

        /// <summary>
        /// The width that shows the column's caption and its widest value.
        /// </summary>
        public int CalcColumnBestWidth(GridColumn column)
        {
            Font font = column.AppearanceCell.Font ?? SystemFonts.DefaultFont;
            int width = TextRenderer.MeasureText(column.Caption ?? string.Empty, font).Width;
            for (int row = 0; row < DataRowCount; row++)
            {
                object value = GetRowCellValue(row, column);
                width = Math.Max(width, TextRenderer.MeasureText(Convert.ToString(value), font).Width);
            }
            return width + 8;
        }

        internal string RaiseDisplayText(GridColumn column, int rowHandle, object value, string displayText)
        {
            var handler = CustomColumnDisplayText;
            if (handler == null)
                return displayText;
            var args = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, displayText);
            handler(this, args);
            return args.DisplayText;
        }

        internal void RaiseRowCellStyle(GridColumn column, int rowHandle, AppearanceObject appearance)
        {
            var handler = RowCellStyle;
            if (handler != null)
                handler(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
        }

        internal PropertyDescriptor GetProperty(string fieldName)
        {
            if (GridControl == null || GridControl.DataSource == null)
                return null;
            return ListBindingHelper.GetListItemProperties(GridControl.DataSource).Find(fieldName, true);
        }

        private IList List
        {
            get { return GridControl == null || GridControl.DataSource == null ? null : ListBindingHelper.GetList(GridControl.DataSource) as IList; }
        }
    }
}
