/*
 * Shows the voucher files of one folder as a list of rows that can be selected, sorted, imported,
 * deleted and grouped. SetPath must run first, because loading, importing and deleting use the
 * folder path and the file watcher it sets up. File paths become InboxListModel objects in
 * CreateInboxList. AddRange wraps each model in an InboxListItem row, stores the pair in
 * _inboxListItems and places it in the flow panel, and Sort then orders the rows. Selection lives
 * on the models' Selected flags, and the private OnSelectionChanged handler keeps at most one of
 * them set, guarded by _ignoreSelectionChanged. Watcher events are passed to the UI thread and
 * rerun LoadVoucher, which syncs the list with the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    /// <summary>
    /// Exposed to COM with no generated class interface; COM clients receive events through
    /// IDigitalVoucherInboxListEvents.
    /// </summary>
    [Guid("21E10C7D-8675-415E-B675-B5AA13EB957F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IDigitalVoucherInboxListEvents))]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible",
        Justification = "<Ausstehend>")]
    [ComVisible(true)]
    public class InboxListBox : UserControl, IInboxListBox, IDigitalVoucherInboxListInterface
    {
        /// <summary>
        /// 2 MiB, that is 2 × 1024 × 1024 bytes. CheckDigitalVoucherSize treats it as an inclusive
        /// limit.
        /// </summary>
        private const long DigitalVoucherMaxSize = 2097152;

        /// <summary>
        /// Maps each model to its row control. The keys are the list's contents, and every lookup,
        /// count and index is computed from them.
        /// </summary>
        private readonly Dictionary<InboxListModel, Control> _inboxListItems =
            new Dictionary<InboxListModel, Control>();

        /// <summary>
        /// A single control that collects the grouped (checked and saved) models. It sits at index
        /// 0 of the flow panel while it holds any model.
        /// </summary>
        private readonly GroupListItem _groupListItem = new GroupListItem();

        /// <summary>
        /// All entries are lowercase, so callers lowercase an extension before testing membership.
        /// </summary>
        private readonly string[] _digitalVoucherType = new[]
        {
            ".pdf", 
            ".bmp", ".jpg", ".jpeg", ".jpe", ".jfif", ".png", ".tif", ".tiff",
            ".doc", ".docx", 
            ".xls", ".xlsx", 
            ".odt",
            ".txt"
        };

        
        private bool _checkBoxes;
        private bool _readOnly;
        /// <summary>
        /// Re-entrancy guard. While it is set, the model-level OnSelectionChanged handler returns
        /// at once, so bulk check changes and its own deselect loop do not recurse.
        /// </summary>
        private bool _ignoreSelectionChanged;
        private InboxListModel _selectedItem;
        /// <summary>
        /// By default the newest files are shown first, sorted by creation date in descending
        /// order.
        /// </summary>
        private OrderBy _orderBy = OrderBy.Date;
        private SortOrder _sortOrder = SortOrder.Descending;
        private string _pathName;
        private FileSystemWatcher _inboxWatcher;

        private IContainer components;
        private InboxListHeader inboxListHeader;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel pnlGroupping;
        private Button btnSave;
        private Button btnGroup;
        private Button btnDelete;
        private Button btnImport;
        private Panel pnlFooter;
        private FlowLayoutPanel flowLayoutPanel;
        private Panel pnlEmptyInbox;
        private Label label2;
        private PictureBox picEmptyInbox;
        private Label label1;
        private PanelWithoutScrollingByKeys pnlContainer;

        /// <summary>
        /// The flow panel is sized to the container once here because PanelResize only runs on
        /// later resizes. SetButtonsState disables Delete because nothing is selected yet.
        /// </summary>
        public InboxListBox()
        {
            InitializeComponent();
            flowLayoutPanel.Width = pnlContainer.Width;
            inboxListHeader.SortChanged += InboxListHeaderSortChanged;
            inboxListHeader.SelectionChanged += InboxListHeaderSelectionChanged;
            Enabled = true;
            SetButtonsState();
        }

        [ComVisible(false)]
        private delegate void SelectedEventHandler();

        /// <summary>
        /// A private event that fires on every selection change, after the public SelectionChanged
        /// event.
        /// </summary>
        private event SelectedEventHandler SelectedEvent;
        public event DeleteVoucherEventHandler DeleteVoucherEvent;

        /// <summary>
        /// Raises DeleteVoucherEvent only when a handler is attached; otherwise the call does
        /// nothing.
        /// </summary>
        private void OnDeleteVoucherEvent(string fileName)
        {
            if (DeleteVoucherEvent != null)
                DeleteVoucherEvent(fileName);
        }

        [ComVisible(false)]
        public delegate void DeleteVoucherEventHandler(string fileName);

        public event EventHandler<InboxListEventArgs> SelectionChanged;

        #region Public methods

        /// <summary>
        /// Adds rows for the given paths, then re-sorts the whole list so the new rows take their
        /// sorted positions. The paths are not checked for type, size or duplicates here.
        /// </summary>
        public void AddRange(string[] filesPath)
        {
            IEnumerable<InboxListModel> inboxListModels = CreateInboxList(filesPath);
            AddRange(inboxListModels);
            Sort();
        }

        /// <summary>
        /// Each new row gets the flow panel's current width, and its KeyUp is hooked for keyboard
        /// navigation. All rows are added in one AddRange call rather than one at a time.
        /// </summary>
        private void AddRange(IEnumerable<InboxListModel> inboxListModels)
        {
            var items = new List<Control>();
            foreach (InboxListModel inboxListModel in inboxListModels)
            {
                var inboxListItem = new InboxListItem(inboxListModel)
                {
                   Width = flowLayoutPanel.Width
                };
                inboxListItem.KeyUp += OnItemKeyUp;
                _inboxListItems[inboxListModel] = inboxListItem;
                items.Add(inboxListItem);
            }

            flowLayoutPanel.Controls.AddRange(items.ToArray());
        }

        /// <summary>
        /// Paging moves by the number of rows that fit in the container. For example, a 462-pixel
        /// panel with 42-pixel rows moves 11 rows, clamped to 0 or Count - 1.
        /// </summary>
        private void OnItemKeyUp(object sender, KeyEventArgs e)
        {
            var element = (Control) sender;
            switch (e.KeyCode)
            {
                case Keys.Prior:
                    SelectedIndex = Math.Max(SelectedIndex - (pnlContainer.Height / element.Height), 0);
                    break;
                case Keys.Next:
                    SelectedIndex = Math.Min(SelectedIndex + (pnlContainer.Height / element.Height),Count - 1);
                    break;
                case Keys.End:
                    SelectedIndex = Count - 1;
                    break;
                case Keys.Home:
                    SelectedIndex = 0;
                    break;
                case Keys.Up:
                    PreviousIndex();
                    break;
                case Keys.Down:
                    NextIndex();
                    break;
            }
        }

        /// <summary>
        /// Finds the row by exact full path. Matching rows are removed and their file is deleted;
        /// if no row matches, nothing happens.
        /// </summary>
        public void Remove(string filePath)
        {
            InboxListModel removeItem = _inboxListItems.Keys.FirstOrDefault(i => i.FileFullName == filePath);
            if (removeItem != null)
                Remove (removeItem, true);
        }

        public void RemoveAll()
        {
            // The keys are copied first because Remove modifies the dictionary, which cannot
            // change while it is being enumerated.
            var removeItems = _inboxListItems.Keys.ToArray();
            foreach (InboxListModel removeItem in removeItems)
            {

                Remove (removeItem, false);
            }
        }

        /// <summary>
        /// The row is disposed and dropped from the dictionary, the flow panel and the group before
        /// any file work. If the delete fails, the row is still gone from the list.
        /// </summary>
        private void Remove(InboxListModel removeItem, bool fileDelete)
        {
            Control inboxListItem = _inboxListItems[removeItem];
            inboxListItem.Dispose();
            _inboxListItems.Remove(removeItem);
            flowLayoutPanel.Controls.Remove(inboxListItem);
            _groupListItem.Remove(new[] {removeItem});
            if (fileDelete)
            {
                try
                {
                    string fileFullName = removeItem.FileFullName;
                    if (File.Exists(fileFullName))
                    {
                        // Watcher events are suspended around this control's own delete, so the
                        // deletion does not come back through OnInboxChanged. The finally block
                        // turns them back on even if File.Delete throws.
                        _inboxWatcher.EnableRaisingEvents = false;
                        try
                        {
                            File.Delete(fileFullName);
                        }
                        finally
                        {
                            _inboxWatcher.EnableRaisingEvents = true;
                        }
                    }
                }
                catch (IOException ex)
                {
                    // I/O and access errors are shown to the user rather than thrown. Other
                    // exception types still propagate.
                    MessageBox.Show(ex.Message);
                }
                catch (UnauthorizedAccessException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Switches between the empty-inbox panel and the list when the last row goes or the
            // first row returns.
            SetEmptyInbox();
        }

        /// <summary>
        /// Matches by full path and only sets the model flag. Unknown paths are ignored.
        /// </summary>
        public void Check(string filePath)
        {
            InboxListModel checkItem = _inboxListItems.Keys.FirstOrDefault(item => item.FileFullName == filePath);
            if (checkItem != null)
                checkItem.Checked = true;
        }


        public void Uncheck(string filePath)
        {
            InboxListModel uncheckItem = _inboxListItems.Keys.FirstOrDefault(item => item.FileFullName == filePath);
            if (uncheckItem != null)
                uncheckItem.Checked = false;
        }

        /// <summary>
        /// Does nothing unless check boxes are shown. The guard flag stops selection handling while
        /// the models are changed in bulk.
        /// </summary>
        public void CheckAll()
        {
            if (!CheckBoxes)
                return;
            _ignoreSelectionChanged = true;
            foreach (InboxListModel inboxListItem in _inboxListItems.Keys)
                inboxListItem.Checked = true;
            _ignoreSelectionChanged = false;
        }

        public void UnckeckAll()
        {
            _ignoreSelectionChanged = true;
            foreach (InboxListModel inboxListItem in _inboxListItems.Keys)
                inboxListItem.Checked = false;
            _ignoreSelectionChanged = false;
        }

        /// <summary>
        /// A deferred LINQ query: the checked state is read when the result is enumerated, not when
        /// this method returns.
        /// </summary>
        public IEnumerable<InboxListModel> GetCheckedItems()
        {
            return _inboxListItems.Keys.Where(item => item.Checked);
        }

        public InboxListModel SelectedItem
        {
            // Returns the first model whose Selected flag is set, or null when none is.
            get { return _inboxListItems.Keys.FirstOrDefault(item => item.Selected); }

            set
            {
                // The previous selection is cleared first. The new item is matched by full path,
                // so a model from another list with the same path still selects the local copy.
                InboxListModel prev = _inboxListItems.Keys.FirstOrDefault(item => item.Selected);
                if (prev != null)
                    prev.Selected = false;
                InboxListModel selectedItem = _inboxListItems.Keys
                    .FirstOrDefault(item => value != null && value.FileFullName == item.FileFullName);
                if (selectedItem != null)
                    selectedItem.Selected = true;
                else
                    OnSelectionChanged(null);
            }
        }

        public int SelectedIndex
        {
            get
            {
                int index = -1;
                if (SelectedItem != null && _inboxListItems.ContainsKey(SelectedItem))
                {
                    // The index is taken in sorted order, with checked items first. The full key
                    // list is re-sorted on every read.
                    IList<InboxListModel> files = SortInboxLists(_inboxListItems.Keys.ToList());
                    index = files.IndexOf(SelectedItem);
                }
                return index;
            }
            set
            {
                IList<InboxListModel> files = SortInboxLists(_inboxListItems.Keys.ToList());
                if (value >= 0 && value < files.Count)
                {
                    InboxListModel selectedItem = files[value];
                    // This does not clear the previous item itself. Other items are unselected
                    // only when the model's SelectionChanged reaches OnSelectionChanged below.
                    selectedItem.Selected = true;
                    if (SelectedItem != null && _inboxListItems.ContainsKey(SelectedItem))
                        pnlContainer.ScrollControlIntoView(_inboxListItems[SelectedItem]);
                }
                else
                {
                    // Out-of-range values such as -1 or Count clear the selection.
                    SelectedItem = null;
                }
            }
        }


        /// <summary>
        /// Wraps around from the last item to 0. With no selection SelectedIndex is -1, so the
        /// first item is chosen. With an empty list, 0 is out of range and the selection is
        /// cleared.
        /// </summary>
        public void NextIndex()
        {
            if (SelectedIndex < Count - 1)
                SelectedIndex += 1;
            else
                SelectedIndex = 0;
        }

        /// <summary>
        /// Wraps from the first item to the last. With no selection (-1), the last item is chosen.
        /// </summary>
        public void PreviousIndex()
        {
            if (SelectedIndex > 0)
                SelectedIndex -= 1;
            else
                SelectedIndex = Count - 1;
        }

        public InboxListModel GetItem(string filePath)
        {
            InboxListModel foundItem = _inboxListItems.Keys.FirstOrDefault(item => item.FileFullName == filePath);
            return foundItem;
        }

        public IEnumerable<InboxListModel> GetAll()
        {
            // Returns the live key collection, which changes as rows are added or removed.
            return _inboxListItems.Keys;
        }

        public int Count
        {
            get { return _inboxListItems.Count; }
        }

        /// <summary>
        /// Changes are pushed to every model and to the group control, and CreateInboxList copies
        /// the value into new models.
        /// </summary>
        public bool CheckBoxes
        {
            get { return _checkBoxes; }
            set
            {
                _checkBoxes = value;
                foreach (InboxListModel inboxListModel in _inboxListItems.Keys)
                {
                    inboxListModel.CheckBoxes = value;
                }
                _groupListItem.CheckBoxes = value;
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                // All items are unchecked before their enabled state changes. This runs whether
                // read-only is being turned on or off.
                UnckeckAll();
                foreach (InboxListModel inboxListModel in _inboxListItems.Keys)
                    inboxListModel.Enabled = !value;

                _readOnly = value;
            }
        }

        /// <summary>
        /// Affects one item only and leaves the list-wide _readOnly flag unchanged.
        /// </summary>
        public void SetReadOnly(string filePath, bool value)
        {
            InboxListModel setValueItem = _inboxListItems.Keys.FirstOrDefault(item => item.FileFullName == filePath);
            if (setValueItem != null)
                setValueItem.Enabled = !value;
        }

        #endregion

        /// <summary>
        /// Creates the folder if it is missing, loads its vouchers and starts a new watcher on it.
        /// Only IOException is caught and shown.
        /// </summary>
        public void SetPath(string pathName)
        {
            _pathName = pathName;
            try{

            if (!Directory.Exists(_pathName))
                Directory.CreateDirectory(_pathName);

            LoadVoucher();
            WatchInbox();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the same position after removal, stepping back when the last row was removed.
        /// Example: 5 rows with index 4 selected leave 4 rows; 4 &lt; 4 fails, so index 3 is
        /// selected.
        /// </summary>
        public void DeleteVoucher(string fileName)
        {
            int voucherIndex = SelectedIndex;
            Remove(fileName);
            SelectedIndex = voucherIndex < Count ? voucherIndex : voucherIndex - 1;
        }

        public int GetVoucherCount()
        {
            return Count;
        }

        public int GetVoucherSelect()
        {
            return SelectedIndex;
        }

        /// <summary>
        /// Returns an empty string when nothing is selected.
        /// </summary>
        public string GetVoucherSelected(bool withPath)
        {
            if (SelectedItem == null)
                return string.Empty;
            return withPath ? SelectedItem.FileFullName : SelectedItem.FileName;
        }

        /// <summary>
        /// Returns the checked items in dictionary order, not in the sorted display order.
        /// </summary>
        public string[] GetVouchersGrouped(bool withPath)
        {
            return withPath
                ? _inboxListItems.Keys.Where(i => i.Checked).Select(v => v.FileFullName).ToArray()
                : _inboxListItems.Keys.Where(i => i.Checked).Select(v => v.FileName).ToArray();
        }


        public void SelectVoucherNext()
        {
            NextIndex();
        }

        public void SelectVoucherPrevious()
        {
            PreviousIndex();
        }

        /// <summary>
        /// The rows are enabled or disabled one by one as well as the control itself.
        /// </summary>
        public void SetEnable(bool state)
        {
            Enabled = state;
            foreach (KeyValuePair<InboxListModel, Control> item in _inboxListItems)
                item.Value.Enabled = state;
        }

        public void DisposeControl()
        {
            Dispose();
        }

        /// <summary>
        /// Rescans the folder but keeps the existing watcher.
        /// </summary>
        public void RefreshInbox()
        {
            LoadVoucher();
        }

        /// <summary>
        /// New files are added only if they exist, are within the size limit, have a listed
        /// extension and are not already listed. Rows whose file has vanished are then dropped, and
        /// the first row is selected if nothing is.
        /// </summary>
        private void LoadVoucher()
        {
            string[] files = Directory.GetFiles(_pathName);

            AddRange(files.Where(fileName => CheckDigitalVoucherSize(fileName) && CheckDigitalVoucherType(fileName) &&
                                             !_inboxListItems.Keys.Select(i => i.FileFullName).Contains(fileName)).
                ToArray());
            // Materialised with ToList because Remove changes the dictionary being filtered.
            IList<InboxListModel> missingVouchers = _inboxListItems.Keys.Where(f => !File.Exists(f.FileFullName)).ToList();
            foreach (InboxListModel missingVoucher in missingVouchers)
                Remove(missingVoucher, false);
            SetEmptyInbox();
            if (SelectedItem == null)
                SelectedIndex = 0;
        }

        /// <summary>
        /// The start folder comes from the user registry, defaulting to the C drive root, and is
        /// updated after each successful copy. A cancelled copy stops the remaining files.
        /// LoadVoucher runs afterwards because the watcher was silent during the copies.
        /// </summary>
        private void ImportVouchers()
        {
            string localFilesPath = @"C:\";
            const string lastDirectoryKey = @"LastDirectoryName";

            using (var dialog = new OpenFileDialog())
            {
                localFilesPath = Application.UserAppDataRegistry.GetValue(lastDirectoryKey, localFilesPath).ToString();
                dialog.Title = "Beleg einfügen";
                dialog.Filter = "Alle Dateien (*.*)|*.*|PDF (*.pdf)|*.pdf|Bild Datei (*.bmp, *.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.tif, *.tiff)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.png;*.tif;*.tiff|Word Dokument (*.doc, *.docx )|*.doc;*.docx|Excel Datei (*.xls, *.xlsx )|*.xls;*.xlsx|OpenDocument Text (*.odt)|*.odt|Textdatei (*.txt)|*.txt";
                dialog.InitialDirectory = localFilesPath;
                dialog.Multiselect = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fileName in dialog.FileNames)
                    {
                        if (!CheckDigitalVoucherType(fileName))
                        {
                            MessageBox.Show(String.Format(CultureInfo.CurrentCulture, "Die von Ihnen ausgewählte Datei: {0} kann nicht als digitaler Beleg verwendet werden.", fileName), "Beleg einfügen",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (!CheckDigitalVoucherSize(fileName))
                        {
                            MessageBox.Show(
                                String.Format(CultureInfo.CurrentCulture, "Die von Ihnen ausgewählte Datei: {0} ist größer als 2 MB und kann nicht importiert werden.", fileName), "Beleg einfügen",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            bool isSuccess = AddFile(fileName);
                            if (!isSuccess)
                                break;
                            Application.UserAppDataRegistry.SetValue(lastDirectoryKey,
                                Path.GetDirectoryName(fileName));
                        }
                    }

                    LoadVoucher();
                }
            }
        }

        /// <summary>
        /// A missing file fails. Sizes up to and including 2097152 bytes pass, and 2097153 bytes
        /// fails.
        /// </summary>
        private bool CheckDigitalVoucherSize(string fileName)
        {
            if (!File.Exists(fileName))
                return false;
            var inf = new FileInfo(fileName);
            return inf.Length <= DigitalVoucherMaxSize;
        }
        /// <summary>
        /// The extension is lowercased, so "scan.PDF" passes. A file without an extension yields ""
        /// and fails.
        /// </summary>
        private bool CheckDigitalVoucherType(string fileName)
        {
            if (!File.Exists(fileName))
                return false;
            var inf = new FileInfo(fileName);
            return _digitalVoucherType.Contains(inf.Extension.ToLower(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Watcher events are off during the copy so the new file is not reported twice. The method
        /// returns false only when the copy did not succeed and the dialog ended in Cancel; events
        /// are re-enabled on both paths.
        /// </summary>
        private bool AddFile(string fileName)
        {
            using (var dialogCopyFile = new DigitalVoucherCopyFile(fileName, _pathName))
            {
                _inboxWatcher.EnableRaisingEvents = false;
                if (!dialogCopyFile.IsCopySuccess() && dialogCopyFile.ShowDialog() == DialogResult.Cancel)
                {
                    _inboxWatcher.EnableRaisingEvents = true;
                    return false;
                }
                _inboxWatcher.EnableRaisingEvents = true;
                return true;
            }
        }

        /// <summary>
        /// Raises the public event, then the private SelectedEvent, then refreshes the Delete
        /// button's enabled state.
        /// </summary>
        private void OnSelectionChanged(InboxListModel inboxListModel)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, new InboxListEventArgs(inboxListModel));

            if (SelectedEvent != null)
                SelectedEvent();

            SetButtonsState();
        }


        /// <summary>
        /// New models take the current check-box setting and start disabled when the control is
        /// disabled or read-only. Each model's SelectionChanged is routed to the private handler
        /// below.
        /// </summary>
        private IEnumerable<InboxListModel> CreateInboxList(IEnumerable<string> filesPath)
        {
            IList<InboxListModel> inboxListModels = new List<InboxListModel>();
            foreach (string fileName in filesPath)
            {
                var inboxListModel = new InboxListModel(fileName)
                {
                    CheckBoxes = CheckBoxes,
                    Enabled = Enabled && !_readOnly
                };
                inboxListModel.SelectionChanged += OnSelectionChanged;
                inboxListModels.Add(inboxListModel);
            }
            return inboxListModels;
        }

        /// <summary>
        /// Keeps every row and the group control exactly as wide as the flow panel.
        /// </summary>
        private void FlowLayoutPanelResize(object sender, EventArgs e)
        {
            foreach (Control inboxListItem in _inboxListItems.Values)
                inboxListItem.Width = flowLayoutPanel.Width;

            _groupListItem.Width = flowLayoutPanel.Width;
        }

        /// <summary>
        /// Resizing the container resizes the flow panel, which in turn runs FlowLayoutPanelResize.
        /// </summary>
        private void PanelResize(object sender, EventArgs e)
        {
            flowLayoutPanel.Width = pnlContainer.Width;
        }

        /// <summary>
        /// The sender becomes the selection, and all other selected models are cleared. Clearing
        /// them can raise this event again, and the guard flag makes those nested calls return at
        /// once.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (_ignoreSelectionChanged)
                return;

            _ignoreSelectionChanged = true;

            _selectedItem = (InboxListModel) sender;

            foreach (InboxListModel selectedItem in _inboxListItems.Keys.Where(i => i.Selected))
                if (selectedItem != _selectedItem)
                    selectedItem.Selected = false;

            OnSelectionChanged(_selectedItem);

            _ignoreSelectionChanged = false;
        }

        /// <summary>
        /// Only unchecked rows are reordered in the flow panel. When the group control holds items
        /// it occupies index 0, so row j goes to index j + 1. The group control then sorts its own
        /// items the same way.
        /// </summary>
        private void Sort()
        {
            IList<InboxListModel> files = SortInboxLists(_inboxListItems.Keys.Where(i => !i.Checked).ToList());
            for (int j = 0; j < files.Count; j++)
            {
                int index = _groupListItem.Count > 0 ? j + 1 : j;
                flowLayoutPanel.Controls.SetChildIndex(_inboxListItems[files[j]], index);
            }

            _groupListItem.Sort(_orderBy, _sortOrder);

            ScrollSelectedItemIntoView();
        }

        /// <summary>
        /// Sorts by the chosen key and direction, then stable-sorts checked items first. Example:
        /// A, B, C by name ascending with B checked becomes B, A, C. An OrderBy value outside the
        /// three cases keeps the incoming order.
        /// </summary>
        private IList<InboxListModel> SortInboxLists(IList<InboxListModel> files)
        {
            switch (_sortOrder)
            {
                    case SortOrder.Ascending:
                    switch (_orderBy)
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
                    break;
                case SortOrder.Descending:
                    switch (_orderBy)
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
                    break;
            }
            files = files.OrderByDescending(f => f.Checked).ToArray();
            return files;
        }

        /// <summary>
        /// The header's select-all box checks or unchecks every item.
        /// </summary>
        private void InboxListHeaderSelectionChanged(object sender, bool value)
        {
            if (value)
                CheckAll();
            else
                UnckeckAll();
        }

        /// <summary>
        /// Stores the header's new sort key and direction and reorders the rows at once.
        /// </summary>
        private void InboxListHeaderSortChanged(object sender, SortOrderEventArgs arg)
        {
            _orderBy = arg.OrderBy;
            _sortOrder = arg.SortOrder;
            Sort();
        }

        private void ScrollSelectedItemIntoView()
        {
            if (SelectedItem != null && _inboxListItems.ContainsKey(SelectedItem))
            {
                Control selectedInboxListItem = _inboxListItems[SelectedItem];
                pnlContainer.ScrollControlIntoView(selectedInboxListItem);
            }
        }

        /// <summary>
        /// Asks for confirmation, removes the row and deletes the file. The same index logic as
        /// DeleteVoucher keeps the position, and the group control is hidden if the removed item
        /// emptied it.
        /// </summary>
        private void BtnDeleteClick(object sender, EventArgs e)
        {
            if (SelectedItem == null)
                return;
            DialogResult result =
                MessageBox.Show(String.Concat("Wollen Sie den Beleg ", SelectedItem.FileName, " wirklich löschen?"), "Beleg löschen",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
                return;
            int voucherIndex = SelectedIndex;
            Remove(SelectedItem, true);
            SelectedIndex = voucherIndex < Count ? voucherIndex : voucherIndex - 1;
            SetGrouppingVisibility();
        }

        private void BtnImportClick(object sender, EventArgs e)
        {
            ImportVouchers();
        }

        private void BtnGroupClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaves grouping mode. Checked items move into the group control and out of the flow
        /// panel, and group items that are no longer checked move back. The order of these two
        /// steps matters because GetUncheckedItems reads the group after the additions.
        /// </summary>
        private void BtnSaveClick(object sender, EventArgs e)
        {
            SetFooterButtonsState(false);
            IList<InboxListModel> selectedItems = GetCheckedItems().ToList();
            _groupListItem.AddRange(selectedItems);
            foreach (InboxListModel selectedItem in selectedItems)
            {
                Control selectedInboxListItem = _inboxListItems[selectedItem];
                flowLayoutPanel.Controls.Remove(selectedInboxListItem);
            }

            IList<InboxListModel> unselectedItems = _groupListItem.GetUncheckedItems().ToList();
            _groupListItem.Remove(unselectedItems);
            foreach (InboxListModel unselectedItem in unselectedItems)
            {
                Control unselectedInboxListItem = _inboxListItems[unselectedItem];
                flowLayoutPanel.Controls.Add(unselectedInboxListItem);
            }

            SetGrouppingVisibility();
            Sort();
        }

        /// <summary>
        /// The group control is shown at the top only while it holds items and is removed once it
        /// is empty.
        /// </summary>
        private void SetGrouppingVisibility()
        {
            if (!flowLayoutPanel.Controls.Contains(_groupListItem) && _groupListItem.Count > 0)
            {
                flowLayoutPanel.Controls.Add(_groupListItem);
                flowLayoutPanel.Controls.SetChildIndex(_groupListItem, 0);
            }

            if (flowLayoutPanel.Controls.Contains(_groupListItem) && _groupListItem.Count == 0)
            {
                flowLayoutPanel.Controls.Remove(_groupListItem);
            }
        }

        /// <summary>
        /// True switches the footer to grouping mode: check boxes shown, Save visible, Delete and
        /// Import disabled. False restores the normal buttons.
        /// </summary>
        private void SetFooterButtonsState(bool value)
        {
            CheckBoxes = value;
            btnDelete.Enabled = !value;
            btnImport.Enabled = !value;
            btnGroup.Visible = !value;
            btnSave.Visible = value;
        }

        /// <summary>
        /// Exactly one of the empty-inbox panel and the list is visible.
        /// </summary>
        private void SetEmptyInbox()
        {
          pnlEmptyInbox.Visible = Count == 0;
          flowLayoutPanel.Visible = Count > 0;  
        }

        private void SetButtonsState()
        {
            btnDelete.Enabled = SelectedItem != null;
        }

        /// <summary>
        /// Only Created and Deleted are watched, so renamed or changed files show up only after
        /// another reload. Handlers run on a watcher thread, not the UI thread.
        /// </summary>
        private void WatchInbox()
        {
            _inboxWatcher = new FileSystemWatcher {Path = _pathName};
            _inboxWatcher.Created += OnInboxChanged;
            _inboxWatcher.Deleted += OnInboxChanged;
            _inboxWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Files with other extensions are ignored. Without a window handle Invoke cannot be used,
        /// so the event is dropped.
        /// </summary>
        private void OnInboxChanged(object sender, FileSystemEventArgs e)
        {
            string extension = Path.GetExtension(e.Name);
            if (extension == null)
                return;
            string lowerExtension = extension.ToLower(CultureInfo.CurrentCulture);
            if (!_digitalVoucherType.Contains(lowerExtension))
                return;
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                // When the selected file is deleted, DeleteVoucherEvent is raised on the UI thread
                // before the reload.
                if (e.ChangeType == WatcherChangeTypes.Deleted && SelectedItem != null && SelectedItem.FileName == e.Name)
                    Invoke(new MethodInvoker(() =>
                    {
                        OnDeleteVoucherEvent(e.Name);
                    }));

                Invoke(new MethodInvoker(LoadVoucher));

            } else
            {
                OnDeleteVoucherEvent(e.Name);
                LoadVoucher();
            }         
        }

        /// <summary>
        /// While the control is disabled, each empty-inbox child is overlaid with its parent's
        /// background colour at alpha 128 of 255, which makes it look greyed out.
        /// </summary>
        private void OnPaintEmptyChild(object sender, PaintEventArgs e)
        {
                if (!Enabled)
                {
                    var parent = (Control) sender;
                    Brush b = new SolidBrush(Color.FromArgb(128, parent.BackColor.R, parent.BackColor.G, parent.BackColor.B));
                    try
                    {
                        e.Graphics.FillRectangle(b, parent.ClientRectangle);
                    }
                    finally
                    {
                        if (b != null) ((IDisposable) b).Dispose();
                    }
                }
        }

        /// <summary>
        /// Disposes the file watcher as well, so it stops raising events after the control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _inboxWatcher != null)
            {
                _inboxWatcher.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header docked at the top, the footer at the bottom with a three-column
        /// button row, and the container filling the rest. The container holds the empty-inbox
        /// panel and the top-down flow panel of rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnImport = new Button();
            this.btnDelete = new Button();
            this.pnlGroupping = new Panel();
            this.btnGroup = new Button();
            this.btnSave = new Button();
            this.pnlFooter = new Panel();
            this.pnlContainer = new PanelWithoutScrollingByKeys();
            this.pnlEmptyInbox = new Panel();
            this.label2 = new Label();
            this.picEmptyInbox = new PictureBox();
            this.label1 = new Label();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.inboxListHeader = new InboxListHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlGroupping.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.pnlEmptyInbox.SuspendLayout();
            ((ISupportInitialize) this.picEmptyInbox).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnImport, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlGroupping, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(474, 42);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnImport
            // 
            this.btnImport.Dock = DockStyle.Fill;
            this.btnImport.Location = new Point(4, 4);
            this.btnImport.Margin = new Padding(4, 4, 4, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(150, 34);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "Neue Belege";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.BtnImportClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = DockStyle.Fill;
            this.btnDelete.Location = new Point(162, 4);
            this.btnDelete.Margin = new Padding(4, 4, 4, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(150, 34);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.BtnDeleteClick);
            // 
            // pnlGroupping
            // 
            this.pnlGroupping.Controls.Add(this.btnGroup);
            this.pnlGroupping.Controls.Add(this.btnSave);
            this.pnlGroupping.Dock = DockStyle.Fill;
            this.pnlGroupping.Location = new Point(320, 4);
            this.pnlGroupping.Margin = new Padding(4, 4, 4, 4);
            this.pnlGroupping.Name = "pnlGroupping";
            this.pnlGroupping.Size = new Size(150, 34);
            this.pnlGroupping.TabIndex = 3;
            this.pnlGroupping.Visible = false;
            // 
            // btnGroup
            // 
            this.btnGroup.Dock = DockStyle.Fill;
            this.btnGroup.Location = new Point(0, 0);
            this.btnGroup.Margin = new Padding(4, 4, 4, 4);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new Size(150, 34);
            this.btnGroup.TabIndex = 2;
            this.btnGroup.Text = "Gruppieren";
            this.btnGroup.UseVisualStyleBackColor = true;
            this.btnGroup.Click += new EventHandler(this.BtnGroupClick);
            // 
            // btnSave
            // 
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.Location = new Point(0, 0);
            this.btnSave.Margin = new Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(150, 34);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new EventHandler(this.BtnSaveClick);
            // 
            // pnlFooter
            // 
            this.pnlFooter.AutoScroll = true;
            this.pnlFooter.BackColor = SystemColors.ButtonHighlight;
            this.pnlFooter.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.tableLayoutPanel1);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 496);
            this.pnlFooter.Margin = new Padding(4, 4, 4, 4);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(476, 44);
            this.pnlFooter.TabIndex = 3;
            // 
            // pnlContainer
            // 
            this.pnlContainer.AutoScroll = true;
            this.pnlContainer.BackColor = SystemColors.ButtonHighlight;
            this.pnlContainer.BorderStyle = BorderStyle.FixedSingle;
            this.pnlContainer.Controls.Add(this.pnlEmptyInbox);
            this.pnlContainer.Controls.Add(this.flowLayoutPanel);
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Location = new Point(0, 34);
            this.pnlContainer.Margin = new Padding(4, 4, 4, 4);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new Size(476, 462);
            this.pnlContainer.TabIndex = 4;
            this.pnlContainer.Resize += new EventHandler(this.PanelResize);
            // 
            // pnlEmptyInbox
            // 
            this.pnlEmptyInbox.Anchor = AnchorStyles.None;
            this.pnlEmptyInbox.Controls.Add(this.label2);
            this.pnlEmptyInbox.Controls.Add(this.picEmptyInbox);
            this.pnlEmptyInbox.Controls.Add(this.label1);
            this.pnlEmptyInbox.Location = new Point(89, 46);
            this.pnlEmptyInbox.Margin = new Padding(4, 4, 4, 4);
            this.pnlEmptyInbox.Name = "pnlEmptyInbox";
            this.pnlEmptyInbox.Size = new Size(300, 368);
            this.pnlEmptyInbox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 270);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(238, 80);
            this.label2.TabIndex = 2;
            this.label2.Text = "Klicken Sie auf die Schaltfläche\r\n\"Neue Belege\" und wählen Sie\r\nIhre Buchungsbelege aus einem\r\nbeliebigen Datenverzeichnis.";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Paint += new PaintEventHandler(this.OnPaintEmptyChild);
            // 
            // picEmptyInbox
            // 
            this.picEmptyInbox.Image = Properties.Resources.EmptyInbox;
            this.picEmptyInbox.Location = new Point(75, 87);
            this.picEmptyInbox.Margin = new Padding(4, 4, 4, 4);
            this.picEmptyInbox.Name = "picEmptyInbox";
            this.picEmptyInbox.Size = new Size(152, 162);
            this.picEmptyInbox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picEmptyInbox.TabIndex = 1;
            this.picEmptyInbox.TabStop = false;
            this.picEmptyInbox.Paint += new PaintEventHandler(this.OnPaintEmptyChild);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(68, 15);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(162, 60);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sie haben keine \r\ndigitalen Belege zur \r\nBuchung ausgewählt.";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Paint += new PaintEventHandler(this.OnPaintEmptyChild);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.BackColor = SystemColors.ControlLightLight;
            this.flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new Point(0, 0);
            this.flowLayoutPanel.Margin = new Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(442, 90);
            this.flowLayoutPanel.TabIndex = 0;
            this.flowLayoutPanel.Resize += new EventHandler(this.FlowLayoutPanelResize);
            // 
            // inboxListHeader
            // 
            this.inboxListHeader.BackColor = Color.FromArgb(150, 151, 157);
            this.inboxListHeader.Dock = DockStyle.Top;
            this.inboxListHeader.Location = new Point(0, 0);
            this.inboxListHeader.Margin = new Padding(6, 6, 6, 6);
            this.inboxListHeader.Name = "inboxListHeader";
            this.inboxListHeader.Size = new Size(476, 34);
            this.inboxListHeader.TabIndex = 2;
            // 
            // InboxListBox
            // 
            this.AutoScaleDimensions = new SizeF(144F, 144F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.inboxListHeader);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "InboxListBox";
            this.Size = new Size(476, 540);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlGroupping.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.pnlEmptyInbox.ResumeLayout(false);
            this.pnlEmptyInbox.PerformLayout();
            ((ISupportInitialize) this.picEmptyInbox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
