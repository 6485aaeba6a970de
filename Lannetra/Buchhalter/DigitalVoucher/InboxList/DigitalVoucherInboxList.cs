/*
 * A COM-visible WinForms control that lists the files of one directory as vouchers in a details
 * ListView and lets the user add, delete, select and sort them. SetPath has to come first: it
 * stores the directory, creates it if missing, and fills the list. Inserting, deleting and
 * refreshing all end in LoadVoucher, which rebuilds the view from disk, recounts `_voucherCount`,
 * shows or hides the centred insert button and selects the first row. The selection helpers read
 * the first selected index and wrap around at either end, and column clicks hand sorting to
 * ListViewItemComparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    [ComSourceInterfaces(typeof(IDigitalVoucherInboxListEvents))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D0E621FB-F8A1-4863-8AC0-57A1C8B35E61")]
    [ComVisible(true)]
    public class DigitalVoucherInboxList : UserControl, IDigitalVoucherInboxListInterface
    {
        /// <summary>
        /// Number of rows added by the last LoadVoucher. GetVoucherSelected and SelectVoucher use
        /// it to guard row access, so it has to match `listView.Items`.
        /// </summary>
        private int _voucherCount;
        private string _pathName;
        /// <summary>
        /// Column last clicked for sorting. -1 means none yet, so the first click on any column
        /// sorts ascending.
        /// </summary>
        private int _sortColumn = -1;
        /// <summary>
        /// Copied into `listView.CheckBoxes` only when LoadVoucher next runs, so SetCheckBoxes
        /// alone does not change the visible list.
        /// </summary>
        private bool _withCheckboxes;

        private IContainer components;
        private ListView listView;
        private Button buttonInsert;

        public DigitalVoucherInboxList()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        /// <summary>
        /// The path is stored before anything can fail, so GetPath returns it even when creating
        /// the directory throws. Only IOException is caught, and it is shown to the user.
        /// </summary>
        public void SetPath(string pathName)
        {
            _pathName = pathName;
            try
            {
                if (!Directory.Exists(_pathName))
                {
                    Directory.CreateDirectory(_pathName);
                }
                LoadVoucher();
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public void SetCheckBoxes(bool withCheckBoxes)
        {
            _withCheckboxes = withCheckBoxes;
        }

        public void RefreshEvent()
        {
            LoadVoucher();
        }

        /// <summary>
        /// Copies the file into the current path. Returns false only when the copy did not succeed
        /// and the user then cancelled the copy dialog; InsertEvent takes that as the signal to
        /// stop.
        /// </summary>
        private bool AddFile(string fileName)
        {
            using (var copyFile = new DigitalVoucherCopyFile(fileName, GetPath()))
            {
                if ((!copyFile.IsCopySuccess()) && (copyFile.ShowDialog() == DialogResult.Cancel))
                {
                    return false;
                }
                return true;
            }
        }

        public void InsertEvent()
        {
            var workingDirectory = "C:\\";
            var registryValueName = "LastDirectoryName";

            using (var dialog = new OpenFileDialog())
            {
                // Starts in the directory of the last inserted file, read from the per-user
                // registry, falling back to C:\ when no value has been stored yet.
                workingDirectory = Application.UserAppDataRegistry.GetValue(registryValueName, workingDirectory).ToString();
                dialog.Title = "Beleg einfügen";
                dialog.Filter = "Alle Belege|*.*";
                dialog.InitialDirectory = workingDirectory;
                dialog.Multiselect = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fileName in dialog.FileNames)
                    {
                        // A cancel stops the remaining selected files. Files copied before it
                        // stay, and the list is still reloaded below.
                        if (!AddFile(fileName))
                        {
                            break;
                        }

                        // Updated after each successful file, so the next dialog opens in the
                        // directory of the last file that was copied.
                        Application.UserAppDataRegistry.SetValue(registryValueName, Path.GetDirectoryName(fileName));
                    }
                    LoadVoucher();
                }
            }
        }

        public void DeleteEvent()
        {
            // With an empty list this is an empty string: the question shows no name, and
            // DeleteVoucher finds no file but still reloads.
            var selectedFile = GetVoucherSelected(true);
            var query = string.Concat("Wollen Sie den Beleg\n", Path.GetFileName(selectedFile),
                "\nwirklich löschen?");
            var dialog = MessageBox.Show(query, "Beleg löschen", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                DeleteVoucher(selectedFile);
            }
        }

        /// <summary>
        /// Accepts any path, not only files in the inbox. The list is reloaded even when the delete
        /// failed or the file did not exist.
        /// </summary>
        public void DeleteVoucher(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
            }

            LoadVoucher();
        }

        public string GetPath()
        {
            return _pathName;
        }

        public int GetVoucherCount()
        {
            return _voucherCount;
        }

        /// <summary>
        /// Returns 0 both for "first row" and for "nothing selected", so callers cannot tell the
        /// two apart. Because MultiSelect is off, at most one index is selected.
        /// </summary>
        public int GetVoucherSelect()
        {
            var voucherSelected = 0;
            if (listView.SelectedIndices.Count > 0)
            {
                voucherSelected = listView.SelectedIndices[0];
            }
            return voucherSelected;
        }

        public string GetVoucherSelected(bool withPath)
        {
            var voucherSelect = GetVoucherSelect();
            var fileName = string.Empty;
            if (_voucherCount > 0)
            {
                // Column 0 holds the extension, so the file name is read from sub-item 1. The
                // result is empty when there are no vouchers.
                fileName = listView.Items[voucherSelect].SubItems[1].Text;
                if (withPath)
                {
                    return Path.Combine(GetPath(), fileName);
                }
            }
            return fileName;
        }

        public void SelectVoucherNext()
        {
            var voucherSelect = GetVoucherSelect();
            // Wraps through SelectVoucher: with 3 vouchers and row 2 selected, index 3 becomes 0.
            SelectVoucher(voucherSelect + 1);
        }

        public void SelectVoucherPrevious()
        {
            var voucherSelect = GetVoucherSelect();
            SelectVoucher(voucherSelect - 1);
        }

        public void SetEnable(bool state)
        {
            Enabled = state;
        }

        public void DisposeControl()
        {
            Dispose();
        }

        public void RefreshInbox()
        {
            LoadVoucher();
        }

        /// <summary>
        /// Rebuilds the whole view from the directory; it is called after every change, so rows are
        /// never patched in place.
        /// </summary>
        private void LoadVoucher()
        {
            _voucherCount = 0;
            // Clear also removes the columns, which is why they are added again below.
            listView.Clear();
            listView.CheckBoxes = _withCheckboxes;
            listView.HideSelection = false;
            listView.FullRowSelect = true;
            listView.MultiSelect = false;
            listView.GridLines = true;
            listView.LabelEdit = false;
            listView.View = View.Details;

            using (var list = new ImageList())
            {
                // Images 1 pixel wide and 32 pixels high are used so that rows take that height.
                list.ImageSize = new System.Drawing.Size(1, 32);
                list.TransparentColor = System.Drawing.Color.Transparent;
                listView.SmallImageList = list;
            }

            listView.Columns.Add("Type", 40, HorizontalAlignment.Left);
            listView.Columns.Add("Name", 120, HorizontalAlignment.Left);
            listView.Columns.Add("Date/Time", 120, HorizontalAlignment.Left);
            var path = GetPath();
            var directoryInfo = new DirectoryInfo(path);
            // Lists only files directly in the directory, newest creation time first.
            var fileList = directoryInfo.GetFiles().OrderByDescending(p => p.CreationTime);
            var fileArray = fileList.ToArray();
            foreach (var fileInfo in fileArray)
            {
                var fileType = fileInfo.Extension;
                var fileName = fileInfo.Name;
                // A fixed pattern keeps the date text in the same form whatever the current
                // culture.
                var dateTime = string.Format(CultureInfo.CurrentCulture, "{0:yyyy-MM-dd HH:mm:ss}",
                    fileInfo.CreationTime);
                // The item text is the extension including its dot, for example ".pdf", which
                // becomes the Type column.
                var item = new ListViewItem(fileType, 0);
                item.SubItems.Add(fileName);
                item.SubItems.Add(dateTime);
                listView.Items.Add(item);
                _voucherCount++;
            }
            // The insert button is visible only while the inbox is empty, centred over the list by
            // listView_Resize.
            if (_voucherCount > 0)
            {
                buttonInsert.Hide();
            }
            else
            {
                buttonInsert.Show();
            }
            SelectVoucher(0);
        }

        /// <summary>
        /// Clamps by wrapping: above the last index goes to 0, below 0 goes to the last row. For
        /// example, with 3 vouchers, -1 becomes 2. With no vouchers nothing is selected.
        /// </summary>
        private void SelectVoucher(int voucherSelect)
        {
            try
            {
                if (_voucherCount > 0)
                {
                    var voucherMax = _voucherCount - 1;
                    if (voucherSelect > voucherMax)
                    {
                        voucherSelect = 0;
                    }
                    if (voucherSelect < 0)
                    {
                        voucherSelect = voucherMax;
                    }
                    listView.Items[voucherSelect].Selected = true;
                }
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show(e.Message);
                voucherSelect = 0;
            }
        }

        private event SelectedEventHandler SelectedEvent;

        /// <summary>
        /// Forwards every selection change, including the deselection of the old row, to
        /// subscribers without arguments.
        /// </summary>
        private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (SelectedEvent != null)
            {
                SelectedEvent();
            }
        }

        /// <summary>
        /// Clicking a new column sorts it ascending; clicking the same column again flips the
        /// order. For example, Name then Name gives descending.
        /// </summary>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != _sortColumn)
            {
                _sortColumn = e.Column;
                listView.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (listView.Sorting == SortOrder.Ascending)
                {
                    listView.Sorting = SortOrder.Descending;
                }
                else
                {
                    listView.Sorting = SortOrder.Ascending;
                }
            }
            listView.Sort();
            // The comparer is built from the clicked column and the order chosen above.
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column, listView.Sorting);
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            InsertEvent();
        }

        private void listView_Resize(object sender, EventArgs e)
        {
            // Centres the button in the control's client area. The list is anchored on all sides,
            // so it resizes together with the control.
            buttonInsert.Left = (ClientSize.Width - buttonInsert.Width) / 2;
            buttonInsert.Top = (ClientSize.Height - buttonInsert.Height) / 2;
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
            listView = new ListView();
            buttonInsert = new Button();
            SuspendLayout();

            listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Location = new Point(0, 0);
            listView.Name = "listView";
            listView.Size = new Size(300, 466);
            listView.TabIndex = 0;
            listView.UseCompatibleStateImageBehavior = false;
            listView.ColumnClick += listView_ColumnClick;
            listView.ItemSelectionChanged += listView_ItemSelectionChanged;
            listView.Resize += listView_Resize;

            buttonInsert.Location = new Point(3, 3);
            buttonInsert.Name = "buttonInsert";
            buttonInsert.Size = new Size(121, 48);
            buttonInsert.TabIndex = 1;
            buttonInsert.Text = "Neue Belege";
            buttonInsert.UseVisualStyleBackColor = true;
            buttonInsert.Click += buttonInsert_Click;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.ControlDark;
            Controls.Add(buttonInsert);
            Controls.Add(listView);
            Name = "DigitalVoucherInboxList";
            Size = new Size(300, 466);
            ResumeLayout(false);
        }

        [ComVisible(false)]
        private delegate void SelectedEventHandler();

        public int SelectedIndex { get; set; }
    }

    /// <summary>
    /// Orders ListView rows by the text of one sub-item, ignoring case under the current culture,
    /// and negates the result for descending order. Sub-item 0 is the item text itself.
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        private readonly int col;
        private readonly SortOrder order;

        public ListViewItemComparer()
        {
            // Column 0 ascending, the Type column in this list.
            col = 0;
            order = SortOrder.Ascending;
        }

        public ListViewItemComparer(int column, SortOrder order)
        {
            col = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            var returnVal = -1;
            // Both arguments are cast to ListViewItem, so any other type throws
            // InvalidCastException. ".PDF" and ".pdf" compare as equal.
            returnVal = string.Compare(((ListViewItem)x).SubItems[col].Text,
                ((ListViewItem)y).SubItems[col].Text,
                true, CultureInfo.CurrentCulture);
            if (order == SortOrder.Descending)
            {
                returnVal *= -1;
            }
            return returnVal;
        }
    }
}
