// Stand-in for DevExpress XtraGrid's GridView: rows and column values come from the grid
// control's DataSource (list or DataTable); row handles are list positions.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        private readonly List<int> _selectedRows = new List<int>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridControl GridControl { get; internal set; }

        public GridColumnCollection Columns { get; private set; }

        public int DataRowCount
        {
            get { return List == null ? 0 : List.Count; }
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var property = GetProperty(column.FieldName);
            return property == null ? null : property.GetValue(List[rowHandle]);
        }

        public void SelectRow(int rowHandle)
        {
            if (!_selectedRows.Contains(rowHandle))
                _selectedRows.Add(rowHandle);
        }

        public int[] GetSelectedRows()
        {
            return _selectedRows.ToArray();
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
