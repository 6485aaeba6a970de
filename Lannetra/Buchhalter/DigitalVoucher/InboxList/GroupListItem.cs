/*
 * A WinForms group under a "Gruppierung" label that shows one InboxListItem control per
 * InboxListModel in a flow layout panel. A dictionary maps each model to its control. This lets
 * adds skip models already present, lets removals find the control to dispose, and lets sorting
 * move controls by child index. Checked state is read back from the models themselves. When the
 * group is resized, every item control is stretched to the panel width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    public class GroupListItem : UserControl, IGroupInboxItem
    {
        /// <summary>
        /// The single record of which models are shown. Count, the checked queries and Sort all
        /// read it, and duplicates are judged by the models' own Equals and GetHashCode.
        /// </summary>
        private readonly Dictionary<InboxListModel, Control> _inboxListItems = new Dictionary<InboxListModel, Control>();

        private IContainer components;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanel;

        public GroupListItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null sequence is ignored, and models already present are skipped. Each new control is
        /// created at the current panel width.
        /// </summary>
        public void AddRange(IEnumerable<InboxListModel> items)
        {
            if (items != null)
            {
                var addedControls = new List<Control>();
                foreach (var item in items)
                {
                    if (!_inboxListItems.ContainsKey(item))
                    {
                        Control groupListItem = new InboxListItem(item)
                        {
                            Width = flowLayoutPanel.Width
                        };
                        _inboxListItems[item] = groupListItem;
                        addedControls.Add(groupListItem);
                    }
                }

                // Passes only the controls added in this call.
                flowLayoutPanel.Controls.AddRange(addedControls.ToArray());
            }
        }

        /// <summary>
        /// Models not in the group are ignored. Each control found is disposed, then dropped from
        /// both the dictionary and the panel.
        /// </summary>
        public void Remove(IEnumerable<InboxListModel> items)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    if (_inboxListItems.ContainsKey(item))
                    {
                        var control = _inboxListItems[item];
                        control.Dispose();
                        _inboxListItems.Remove(item);
                        flowLayoutPanel.Controls.Remove(control);
                    }
                }
            }
        }

        public void RemoveAll()
        {
            // ToList takes a copy of the values first, so disposing controls does not affect the
            // collection being looped over.
            foreach (var control in _inboxListItems.Values.ToList())
            {
                control.Dispose();
            }
            _inboxListItems.Clear();
            flowLayoutPanel.Controls.Clear();
        }

        public IEnumerable<InboxListModel> GetCheckedItems()
        {
            // Evaluated lazily, so the result reflects Checked flags and membership at the time it
            // is enumerated, not at the time of the call.
            return _inboxListItems.Keys.Where(i => i.Checked);
        }

        public IEnumerable<InboxListModel> GetUncheckedItems()
        {
            return _inboxListItems.Keys.Where(i => !i.Checked);
        }

        public int Count => _inboxListItems.Count;

        /// <summary>
        /// Write-only. It sets the flag on models already in the group; models added later keep
        /// their own value.
        /// </summary>
        public bool CheckBoxes
        {
            set
            {
                foreach (var item in _inboxListItems)
                {
                    item.Key.CheckBoxes = value;
                }
            }
        }

        public void Sort(OrderBy orderBy, SortOrder sortOrder)
        {
            var orderedItems = SortInboxLists(orderBy, sortOrder, _inboxListItems.Keys.ToList());

            for (var i = 0; i < orderedItems.Count; i++)
            {
                // Moves each control to the position of its model. For example, sorted [b, a]
                // gives b index 0 and a index 1.
                flowLayoutPanel.Controls.SetChildIndex(_inboxListItems[orderedItems[i]], i);
            }
        }

        /// <summary>
        /// An OrderBy value not handled here, or SortOrder.None, returns the list in dictionary
        /// order. Equal keys keep that order because OrderBy is stable.
        /// </summary>
        private static IList<InboxListModel> SortInboxLists(OrderBy orderBy, SortOrder sortOrder,
            IList<InboxListModel> files)
        {
            if (sortOrder == SortOrder.Ascending)
            {
                switch (orderBy)
                {
                    case OrderBy.Name:
                        files = files.OrderBy(f => f.FileName).ToArray();
                        break;

                    case OrderBy.Date:
                        files = files.OrderBy(f => f.FileCreationDate).ToArray();
                        break;

                    case OrderBy.Type:
                        files = files.OrderBy(f => f.Extension).ToArray();
                        break;
                }
            }
            else if (sortOrder == SortOrder.Descending)
            {
                switch (orderBy)
                {
                    case OrderBy.Name:
                        files = files.OrderByDescending(f => f.FileName).ToArray();
                        break;

                    case OrderBy.Date:
                        files = files.OrderByDescending(f => f.FileCreationDate).ToArray();
                        break;

                    case OrderBy.Type:
                        files = files.OrderByDescending(f => f.Extension).ToArray();
                        break;
                }
            }
            return files;
        }

        private void GroupListItemResize(object sender, EventArgs e)
        {
            // The panel is anchored left and right, so its width follows the group and each item
            // is kept at that width.
            foreach (var item in _inboxListItems.Values)
            {
                item.Width = flowLayoutPanel.Width;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            flowLayoutPanel = new FlowLayoutPanel();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            label1.ForeColor = SystemColors.Control;
            label1.Location = new Point(5, 5);
            label1.Name = "label1";
            label1.Size = new Size(76, 13);
            label1.TabIndex = 0;
            label1.Text = "Gruppierung";

            flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.Location = new Point(1, 25);
            flowLayoutPanel.Margin = new Padding(0, 3, 0, 3);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Size = new Size(313, 50);
            flowLayoutPanel.TabIndex = 0;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            BackColor = SystemColors.ControlDark;
            Controls.Add(flowLayoutPanel);
            Controls.Add(label1);
            Margin = new Padding(0);
            Name = "GroupListItem";
            Size = new Size(316, 81);
            Resize += GroupListItemResize;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
