// Stand-in for DevExpress XtraGrid (commercial WinForms grid, not served): a grid control with
// one GridView over a bound list or DataTable; only the members the product calls.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
        private GridView _mainView;

        public object DataSource { get; set; }

        public GridView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }
    }
}
