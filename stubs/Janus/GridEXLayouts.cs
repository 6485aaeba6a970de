// Stand-in for Janus GridEX (commercial WinForms grid, not served): layouts, the current row and the row events, as the
// data-exchange dialog (124) uses them; the rows are shown as a plain list of the bound items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum ButtonAppearance { Regular, Flat }

    public enum HideSelection { Highlight, HighlightInactive }

    public enum ScrollBars { None, Vertical, Horizontal, Both, Automatic }

    public enum TextAlignment { Near, Center, Far }

    public class GridEXEditorsControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row)
        {
            Row = row;
        }

        public GridEXRow Row { get; private set; }
    }

    /// <summary>
    /// A named layout of the grid with its own data binding; the current layout's binding is the grid's.
    /// </summary>
    public class GridEXLayout
    {
        private object _dataSource;
        private bool _isCurrentLayout;

        public string Key { get; set; }

        public string LayoutString { get; set; }

        internal GridEX Grid { get; set; }

        public bool IsCurrentLayout
        {
            get { return Grid != null ? Grid.CurrentLayout == this : _isCurrentLayout; }
            set
            {
                _isCurrentLayout = value;
                if (value && Grid != null)
                {
                    Grid.CurrentLayout = this;
                }
            }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            _dataSource = dataSource;
            if (IsCurrentLayout && Grid != null)
            {
                Grid.SetDataBinding(dataSource, dataMember);
            }
        }

        internal object DataSource { get { return _dataSource; } }

        internal bool MarkedCurrent { get { return _isCurrentLayout; } }
    }

    public class GridEXLayoutCollection : List<GridEXLayout>
    {
        private readonly GridEX _grid;

        internal GridEXLayoutCollection(GridEX grid)
        {
            _grid = grid;
        }

        public GridEXLayout this[string key]
        {
            get { return this.FirstOrDefault(l => l.Key == key); }
        }

        public new void AddRange(IEnumerable<GridEXLayout> layouts)
        {
            foreach (GridEXLayout layout in layouts)
            {
                layout.Grid = _grid;
                Add(layout);
                if (layout.MarkedCurrent)
                {
                    _grid.CurrentLayout = layout;
                }
            }
        }
    }

    public partial class GridEX : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly ListBox _rows = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private GridEXLayoutCollection _layouts;
        private GridEXLayout _currentLayout;
        private int _row = -1;

        public event EventHandler SelectionChanged;

        public event RowLoadEventHandler FormattingRow;

        public GridEXLayoutCollection Layouts
        {
            get
            {
                if (_layouts == null)
                {
                    _layouts = new GridEXLayoutCollection(this);
                    Controls.Add(_rows);
                    _rows.SelectedIndexChanged += (s, e) => Row = _rows.SelectedIndex;
                }
                return _layouts;
            }
        }

        public GridEXLayout DesignTimeLayout { get; set; }

        public GridEXLayout CurrentLayout
        {
            get { return _currentLayout; }
            set
            {
                _currentLayout = value;
                if (value != null && value.DataSource != null)
                {
                    SetDataBinding(value.DataSource, "");
                }
            }
        }

        public GridEXEditorsControlStyle EditorsControlStyle { get; } = new GridEXEditorsControlStyle();

        public bool EventErrorHandling { get; set; }

        public bool GroupByBoxVisible { get; set; }

        public HideSelection HideSelection { get; set; }

        public ImageList ImageList { get; set; }

        public ScrollBars ScrollBars { get; set; }

        /// <summary>
        /// The position of the current row; a value outside the rows (the grid's -3 for "none") selects none.
        /// </summary>
        public int Row
        {
            get { return _row; }
            set
            {
                int row = value >= 0 && value < RowCount ? value : -1;
                if (row == _row)
                {
                    return;
                }
                _row = row;
                if (Layouts != null && _rows.SelectedIndex != row && row < _rows.Items.Count)
                {
                    _rows.SelectedIndex = row;
                }
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, EventArgs.Empty);
                }
            }
        }

        public GridEXRow CurrentRow
        {
            get { return _row >= 0 ? GetRow(_row) : null; }
        }

        public GridEXRow GetRow()
        {
            return CurrentRow;
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataSource = dataSource;
            Refetch();
        }

        /// <summary>
        /// Reads the rows of the bound list again; each is formatted (FormattingRow) and listed.
        /// </summary>
        public void Refetch()
        {
            GridEXLayoutCollection layouts = Layouts;
            _rows.Items.Clear();
            for (int i = 0; i < RowCount; i++)
            {
                GridEXRow row = GetRow(i);
                if (FormattingRow != null)
                {
                    FormattingRow(this, new RowLoadEventArgs(row));
                }
                object item = List[i];
                GridEXCell description = row.Cells["Description"];
                _rows.Items.Add(description != null && description.Value != null ? description.Value.ToString() : Convert.ToString(item));
            }
            if (_row >= RowCount)
            {
                _row = -1;
            }
        }

        public void MoveFirst()
        {
            Row = RowCount > 0 ? 0 : -1;
        }
    }
}
