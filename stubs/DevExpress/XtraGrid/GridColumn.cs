// Stand-in for DevExpress XtraGrid's GridColumn and its collection: a field of the view's data
// source with caption, visibility, width in pixels and display format.
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool FixedWidth { get; set; }

        public bool AllowSize { get; set; } = true;
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }

        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumn
    {
        public GridColumn()
        {
            Visible = true;
            Width = 75;
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            AppearanceCell = new AppearanceObject();
        }

        public GridView View { get; internal set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public ColumnSortMode SortMode { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }

        public int VisibleWidth
        {
            get { return Visible ? Width : 0; }
        }

        public System.Type ColumnType
        {
            get
            {
                var property = View == null ? null : View.GetProperty(FieldName);
                return property == null ? typeof(object) : property.PropertyType;
            }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        /// <summary>
        /// The column of a field name, else null.
        /// </summary>
        public GridColumn this[string fieldName]
        {
            get { return Find(column => column.FieldName == fieldName); }
        }

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = fieldName, View = _view };
            Add(column);
            return column;
        }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (var column in columns)
            {
                column.View = _view;
                Add(column);
            }
        }
    }
}
