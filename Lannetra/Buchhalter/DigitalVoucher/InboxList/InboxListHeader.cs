using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    /// <summary>
    /// Head of the inbox list: a check box that checks or unchecks all vouchers and the columns
    /// name, date and type; a click on a column sorts by it, a second click turns the order.
    /// </summary>
    public class InboxListHeader : UserControl
    {
        private readonly CheckBox _checkAll;
        private OrderBy _orderBy = OrderBy.Date;
        private SortOrder _sortOrder = SortOrder.Descending;

        public InboxListHeader()
        {
            _checkAll = new CheckBox { Location = new Point(8, 8), Size = new Size(16, 16), BackColor = Color.Transparent };
            _checkAll.CheckedChanged += (sender, e) => SelectionChanged?.Invoke(this, _checkAll.Checked);
            Controls.Add(_checkAll);
            var columns = new[] { Tuple.Create(OrderBy.Name, "Name"), Tuple.Create(OrderBy.Date, "Datum"), Tuple.Create(OrderBy.Type, "Typ") };
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = columns.Length, RowCount = 1, Padding = new Padding(30, 0, 0, 0), BackColor = Color.Transparent };
            foreach (var column in columns)
            {
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns.Length));
                var orderBy = column.Item1;
                var label = new Label { Text = column.Item2, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.White, Cursor = Cursors.Hand };
                label.Click += (sender, e) => ChangeSort(orderBy);
                panel.Controls.Add(label);
            }
            Controls.Add(panel);
        }

        public event EventHandler<SortOrderEventArgs> SortChanged;

        public event EventHandler<bool> SelectionChanged;

        public void ChangeSort(OrderBy orderBy)
        {
            if (_orderBy == orderBy)
                _sortOrder = _sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            else
            {
                _orderBy = orderBy;
                _sortOrder = SortOrder.Ascending;
            }
            SortChanged?.Invoke(this, new SortOrderEventArgs(_orderBy, _sortOrder));
        }
    }
}
