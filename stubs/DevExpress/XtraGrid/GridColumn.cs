// Stand-in for DevExpress XtraGrid's GridColumn and its collection: a field of the view's data
// source with caption, visibility and width in pixels.
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public GridColumn()
        {
            Visible = true;
            Width = 75;
        }

        public GridView View { get; internal set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }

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

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = fieldName, View = _view };
            Add(column);
            return column;
        }
    }
}
