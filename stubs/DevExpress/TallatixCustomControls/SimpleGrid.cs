// Stand-in for the product's DevExpress-based grid (Tallatix.DevXPress.CustomControls, built on DevExpress, which
// no registry serves): the grid control with its view, that can put the focus on a cell named by a navigation path.
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace Tallatix.DevXPress.CustomControls
{
    public class SimpleGrid : GridControl
    {
        public string MainViewActiveFilterString { get; set; }

        public object MainViewFocusedObject { get; set; }

        public object MainViewFocusedRowVisibleDetailViewFocusedObject { get; set; }

        public bool ShowOnlyPredefinedDetails { get; set; }

        /// <summary>
        /// Focuses the cell of a path "[row].Property" (further list steps such as "[row].Items[0].Qty" name the
        /// column by their last property); with checkOnly it only tells whether the cell exists.
        /// </summary>
        public bool NavigateFocus(string navigationPath, bool checkOnly)
        {
            Match match = Regex.Match(navigationPath ?? string.Empty, @"^\[(\d+)\](?:.*\.)?([A-Za-z_][A-Za-z0-9_]*)?$");
            if (!match.Success)
            {
                return false;
            }
            int row = int.Parse(match.Groups[1].Value);
            if (row >= Grid.Rows.Count)
            {
                return false;
            }
            DataGridViewColumn column = null;
            foreach (DataGridViewColumn candidate in Grid.Columns)
            {
                if (candidate.DataPropertyName == match.Groups[2].Value || candidate.Name == match.Groups[2].Value)
                {
                    column = candidate;
                    break;
                }
            }
            if (column == null && match.Groups[2].Success)
            {
                return false;
            }
            if (!checkOnly)
            {
                Grid.CurrentCell = Grid.Rows[row].Cells[column != null ? column.Index : 0];
                Grid.Focus();
            }
            return true;
        }
    }

    public class SimpleGridView : GridView
    {
        public bool AllowResizeDetailRow { get; set; }
        public bool AtFocusedRowChangedCollapseAllDetails { get; set; }
        public bool AutoMoveFocusAtMasterRowExpanded { get; set; }
        public int CaptionAndCellTextMargin { get; set; }
        public string DebugName { get; set; }
        public object FocusedObject { get; set; }
        public bool NavigateFocusTerminationAfterRowFocused { get; set; }
        public bool NavigateFocusTerminationAtPropertyPathPartNotFound { get; set; }
        public bool NavigateFocusTerminationBeforeColumnFocused { get; set; }
        public Color RestrictedAccessibleCellsBackColor { get; set; }
        public bool SuppressDataErrorInfo { get; set; }
    }

    public class SimpleTextEdit : TextEdit
    {
        public bool ShowToolTips { get; set; }
    }
}

namespace Tallatix.Common.UI.SimpleTabControl
{
    public class SimpleTabControl : DevExpress.XtraTab.XtraTabControl
    {
        /// <summary>
        /// The product's 2009 look: flat tabs over the page.
        /// </summary>
        public void SetLook2009()
        {
            Appearance = TabAppearance.FlatButtons;
        }
    }
}
