using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    /// <summary>
    /// Column a list is sorted by.
    /// </summary>
    public enum OrderBy
    {
        Name,
        Date,
        Type
    }

    public class InboxListEventArgs : EventArgs
    {
        public InboxListEventArgs(InboxListModel item)
        {
            Item = item;
        }

        /// <summary>
        /// The selected voucher, or null when the selection was cleared.
        /// </summary>
        public InboxListModel Item { get; private set; }
    }

    public class SortOrderEventArgs : EventArgs
    {
        public SortOrderEventArgs(OrderBy orderBy, SortOrder sortOrder)
        {
            OrderBy = orderBy;
            SortOrder = sortOrder;
        }

        public OrderBy OrderBy { get; private set; }
        public SortOrder SortOrder { get; private set; }
    }

    /// <summary>
    /// One voucher file of the inbox. SelectionChanged tells the list that the voucher became
    /// selected or was checked or unchecked; Changed tells its row to redraw.
    /// </summary>
    public class InboxListModel
    {
        private bool _selected;
        private bool _checked;
        private bool _checkBoxes;
        private bool _enabled = true;

        public InboxListModel(string fileFullName)
        {
            var fileInfo = new FileInfo(fileFullName);
            FileFullName = fileInfo.FullName;
            FileName = fileInfo.Name;
            Extension = fileInfo.Extension.TrimStart('.').ToUpperInvariant();
            FileCreationDate = fileInfo.CreationTime;
        }

        public event EventHandler SelectionChanged;
        public event EventHandler Changed;

        public string FileFullName { get; private set; }
        public string FileName { get; private set; }
        public string Extension { get; private set; }
        public DateTime FileCreationDate { get; private set; }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value)
                    return;
                _selected = value;
                OnChanged();
                if (value)
                    OnSelectionChanged();
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                OnChanged();
                OnSelectionChanged();
            }
        }

        public bool CheckBoxes
        {
            get { return _checkBoxes; }
            set
            {
                _checkBoxes = value;
                OnChanged();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                OnChanged();
            }
        }

        private void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The list operations of the inbox list box.
    /// </summary>
    public interface IInboxListBox
    {
        event EventHandler<InboxListEventArgs> SelectionChanged;
        void AddRange(string[] filesPath);
        void Remove(string filePath);
        void RemoveAll();
        void Check(string filePath);
        void Uncheck(string filePath);
        void CheckAll();
        void UnckeckAll();
        IEnumerable<InboxListModel> GetCheckedItems();
        InboxListModel SelectedItem { get; set; }
        int SelectedIndex { get; set; }
        void NextIndex();
        void PreviousIndex();
        InboxListModel GetItem(string filePath);
        IEnumerable<InboxListModel> GetAll();
        int Count { get; }
        bool CheckBoxes { get; set; }
        bool ReadOnly { get; set; }
        void SetReadOnly(string filePath, bool value);
    }

    /// <summary>
    /// The group of checked vouchers shown on top of the list.
    /// </summary>
    public interface IGroupInboxItem
    {
        void AddRange(IEnumerable<InboxListModel> items);
        void Remove(IEnumerable<InboxListModel> items);
        void RemoveAll();
        IEnumerable<InboxListModel> GetCheckedItems();
        IEnumerable<InboxListModel> GetUncheckedItems();
        int Count { get; }
        void Sort(OrderBy orderBy, SortOrder sortOrder);
    }
}
