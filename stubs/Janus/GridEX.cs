// Stand-in for Janus GridEX (commercial WinForms grid, not served): a grid whose root table's
// columns read the fields of a bound list or DataTable; rows are list positions. Only the
// members the product calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEX : UserControl
    {
        public GridEX()
        {
            RootTable = new GridEXTable(this);
            SelectedItems = new GridEXSelectedItemCollection();
        }

        public object DataSource { get; set; }

        public GridEXTable RootTable { get; private set; }

        public GridEXSelectedItemCollection SelectedItems { get; private set; }

        public int RowCount
        {
            get { return List == null ? 0 : List.Count; }
        }

        public GridEXRow GetRow(int position)
        {
            return new GridEXRow(this, position);
        }

        internal IList List
        {
            get { return DataSource == null ? null : ListBindingHelper.GetList(DataSource) as IList; }
        }

        internal PropertyDescriptor GetProperty(string dataMember)
        {
            return DataSource == null ? null : ListBindingHelper.GetListItemProperties(DataSource).Find(dataMember, true);
        }
    }

    public class GridEXTable
    {
        internal GridEXTable(GridEX grid)
        {
            Columns = new GridEXColumnCollection(grid);
        }

        public GridEXColumnCollection Columns { get; private set; }
    }

    public class GridEXColumnCollection : List<GridEXColumn>
    {
        private readonly GridEX _grid;

        internal GridEXColumnCollection(GridEX grid)
        {
            _grid = grid;
        }

        public GridEXColumn Add(string dataMember, string caption)
        {
            var column = new GridEXColumn(_grid) { DataMember = dataMember, Caption = caption };
            Add(column);
            return column;
        }
    }

    public class GridEXColumn
    {
        private readonly GridEX _grid;

        internal GridEXColumn(GridEX grid)
        {
            _grid = grid;
            Visible = true;
            Width = 100;
        }

        public string DataMember { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }

        public Type Type
        {
            get
            {
                var property = _grid.GetProperty(DataMember);
                return property == null ? typeof(object) : property.PropertyType;
            }
        }

        public TypeCode DataTypeCode
        {
            get { return Type.GetTypeCode(Type); }
        }
    }

    public class GridEXRow
    {
        private readonly GridEX _grid;

        internal GridEXRow(GridEX grid, int position)
        {
            _grid = grid;
            Position = position;
        }

        public int Position { get; private set; }

        public GridEXCell[] Cells
        {
            get
            {
                var item = _grid.List[Position];
                var cells = new GridEXCell[_grid.RootTable.Columns.Count];
                for (int i = 0; i < cells.Length; i++)
                {
                    var property = _grid.GetProperty(_grid.RootTable.Columns[i].DataMember);
                    cells[i] = new GridEXCell { Value = property == null ? null : property.GetValue(item) };
                }
                return cells;
            }
        }
    }

    public class GridEXCell
    {
        public object Value { get; set; }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow _row;

        public GridEXSelectedItem(GridEXRow row)
        {
            _row = row;
        }

        public GridEXRow GetRow()
        {
            return _row;
        }
    }

    public class GridEXSelectedItemCollection : List<GridEXSelectedItem>
    {
    }
}
