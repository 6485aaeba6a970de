// Stand-in for the product's DevExpress-based grid (Tallatix.DevXPress.CustomControls, built on DevExpress, which
// no registry serves): a WinForms grid that can put the focus on a cell named by a navigation path.
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Tallatix.DevXPress.CustomControls
{
    public class SimpleGrid : DataGridView
    {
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
            if (row >= Rows.Count)
            {
                return false;
            }
            DataGridViewColumn column = null;
            foreach (DataGridViewColumn candidate in Columns)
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
                CurrentCell = Rows[row].Cells[column != null ? column.Index : 0];
                Focus();
            }
            return true;
        }
    }
}
