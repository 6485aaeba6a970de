// Stand-in for DevExpress XtraGrid (commercial WinForms grid, not served): a grid control with
// one GridView over a bound list or DataTable; only the members the product calls. The rows are
// shown in a WinForms DataGridView with the view's visible columns.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    public class ControlNavigator
    {
        public string Name { get; set; }

        public Padding Margin { get; set; }
    }

    public class ViewCollection : List<BaseView>
    {
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private GridView _mainView;
        private object _dataSource;
        private int _updateCount;
        internal readonly DataGridView Grid = new DataGridView();

        public GridControl()
        {
            EmbeddedNavigator = new ControlNavigator();
            ViewCollection = new ViewCollection();
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.CellFormatting += GridCellFormatting;
            Controls.Add(Grid);
        }

        public ControlNavigator EmbeddedNavigator { get; private set; }

        public DevExpress.LookAndFeel.ControlLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.ControlLookAndFeel();

        public ViewCollection ViewCollection { get; private set; }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; RefreshDataSource(); }
        }

        public GridView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                    value.GridControl = this;
                RefreshDataSource();
            }
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                RefreshDataSource();
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>
        /// Shows the data source's rows in the main view's visible columns.
        /// </summary>
        public void RefreshDataSource()
        {
            if (_updateCount > 0 || _mainView == null)
                return;
            Grid.Columns.Clear();
            foreach (var column in _mainView.Columns)
            {
                if (!column.Visible)
                    continue;
                Grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = column.FieldName, HeaderText = column.Caption, Name = column.FieldName, Width = column.Width, Tag = column });
            }
            Grid.ReadOnly = !_mainView.OptionsBehavior.Editable;
            Grid.RowHeadersVisible = _mainView.OptionsView.ShowIndicator;
            Grid.AutoSizeColumnsMode = _mainView.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (_mainView.RowHeight > 0)
                Grid.RowTemplate.Height = _mainView.RowHeight;
            Grid.DataSource = _dataSource;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            RefreshDataSource();
        }

        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var column = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as Columns.GridColumn : null;
            if (column == null || _mainView == null || e.RowIndex < 0)
                return;
            var formattable = e.Value as System.IFormattable;
            string text = formattable != null && !string.IsNullOrEmpty(column.DisplayFormat.FormatString)
                ? formattable.ToString(column.DisplayFormat.FormatString, System.Globalization.CultureInfo.CurrentCulture)
                : System.Convert.ToString(e.Value);
            text = _mainView.RaiseDisplayText(column, e.RowIndex, e.Value, text);
            if (text != System.Convert.ToString(e.Value))
            {
                e.Value = text;
                e.FormattingApplied = true;
            }
            var appearance = new DevExpress.Utils.AppearanceObject();
            _mainView.RaiseRowCellStyle(column, e.RowIndex, appearance);
            if (appearance.ForeColor != System.Drawing.Color.Empty)
                e.CellStyle.ForeColor = appearance.ForeColor;
        }
    }
}
