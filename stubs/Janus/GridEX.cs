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
    public partial class GridEX : UserControl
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

        public GridEXCellCollection Cells
        {
            get { return new GridEXCellCollection(_grid, Position); }
        }
    }

    public class GridEXCell
    {
        public object Value { get; set; }

        public int ImageIndex { get; set; }
    }

    /// <summary>
    /// The cells of a row: by column index (the root table's columns) or by field name.
    /// </summary>
    public class GridEXCellCollection
    {
        private readonly GridEX _grid;
        private readonly int _position;

        internal GridEXCellCollection(GridEX grid, int position)
        {
            _grid = grid;
            _position = position;
        }

        public int Count
        {
            get { return _grid.RootTable.Columns.Count; }
        }

        public GridEXCell this[int index]
        {
            get { return this[_grid.RootTable.Columns[index].DataMember]; }
        }

        public GridEXCell this[string dataMember]
        {
            get
            {
                var property = _grid.GetProperty(dataMember);
                return property == null ? null : new GridEXCell { Value = property.GetValue(_grid.List[_position]) };
            }
        }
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
