using System;
using System.Drawing;
using System.Windows.Forms;
using Lannetra.Buchhalter.DigitalVoucher.Viewer;
using Lannetra.BuchhalterCommon.Memo.Interfaces;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
    /// <summary>
    /// Edits the files (vouchers) of one memo id: the list of files with their description and
    /// date, the selected file in the voucher viewer; the buttons open the file with its program,
    /// add files, delete the selected one; a double click edits the description. OK is returned
    /// when anything was changed.
    /// </summary>
    public class MemoEditFile : Form
    {
        private readonly MemoEditFileHandling _handling = new MemoEditFileHandling();
        private readonly ListView _listFiles;
        private readonly DigitalVoucherViewer _viewer;
        private readonly Button _buttonShow;
        private readonly Button _buttonNew;
        private readonly Button _buttonDelete;
        private readonly Button _buttonAbort;
        private readonly Button _buttonHelp;
        private string _fileId;
        private string _helpFile;
        private bool _changed;

        public MemoEditFile()
        {
            Text = "Belege";
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            _listFiles = new ListView { Name = "listFiles", View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, LabelEdit = true, Location = new Point(10, 10), Size = new Size(330, 492), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            _listFiles.Columns.Add("Beleg", 200);
            _listFiles.Columns.Add("Datum", 120);
            _listFiles.SelectedIndexChanged += (sender, e) => ShowSelected();
            _listFiles.DoubleClick += (sender, e) => Open();
            _listFiles.AfterLabelEdit += ListFilesAfterLabelEdit;
            _viewer = new DigitalVoucherViewer { Location = new Point(350, 10), Size = new Size(540, 492), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            _buttonShow = AddButton("buttonShow", "Anzeigen", 10, (sender, e) => Open());
            _buttonNew = AddButton("buttonNew", "Neu", 120, (sender, e) => NewFiles());
            _buttonDelete = AddButton("buttonDelete", "Löschen", 230, (sender, e) => DeleteSelected());
            _buttonAbort = AddButton("buttonAbort", "Schließen", 795, (sender, e) => Close());
            _buttonAbort.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _buttonHelp = new Button { Name = "buttonHelp", Image = Properties.Resources.helpNew32, Location = new Point(750, 514), Size = new Size(36, 36), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Visible = false };
            _buttonHelp.Click += (sender, e) => CallHelp();
            HelpRequested += (sender, e) => CallHelp();
            Controls.AddRange(new Control[] { _listFiles, _viewer, _buttonHelp });
            CancelButton = _buttonAbort;
            FormClosing += (sender, e) =>
            {
                DialogResult = _changed ? DialogResult.OK : DialogResult.Cancel;
                _viewer.ResetViewer();
            };
        }

        private Button AddButton(string name, string text, int left, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Location = new Point(left, 518), Size = new Size(100, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        public void SetDataProvider(IMemoDataProvider dataProvider)
        {
            _handling.SetDataProvider(dataProvider);
        }

        public void SetTitle(string titleText)
        {
            Text = string.IsNullOrEmpty(titleText) ? "Belege" : "Belege - " + titleText;
        }

        public void SetButtonShowText(string text)
        {
            if (!string.IsNullOrEmpty(text)) _buttonShow.Text = text;
        }

        public void SetButtonNewText(string text)
        {
            if (!string.IsNullOrEmpty(text)) _buttonNew.Text = text;
        }

        public void SetButtonDeleteText(string text)
        {
            if (!string.IsNullOrEmpty(text)) _buttonDelete.Text = text;
        }

        public void SetButtonAbortText(string text)
        {
            if (!string.IsNullOrEmpty(text)) _buttonAbort.Text = text;
        }

        public void SetEmptyMessageForViewer(string text)
        {
            _viewer.SetEmptyMessage(text);
        }

        /// <summary>
        /// Loads the files of the id into the list and shows the first.
        /// </summary>
        public void SetId(string fileId)
        {
            _fileId = fileId;
            FillList(0);
        }

        public void SetHelpFile(string helpFile)
        {
            _helpFile = helpFile;
            _buttonHelp.Visible = !string.IsNullOrEmpty(helpFile);
            _buttonHelp.Enabled = System.IO.File.Exists(helpFile ?? string.Empty);
        }

        public void SetEnableDelete(bool enableDelete)
        {
            _buttonDelete.Enabled = enableDelete;
        }

        public void SetEnableInsert(bool enableInsert)
        {
            _buttonNew.Enabled = enableInsert;
        }

        public void SetDigitalVoucherMaxSize(int size)
        {
            _handling.SetDigitalVoucherMaxSize(size);
        }

        public void SetDigitalVoucherType(string digitalVoucherType)
        {
            _handling.SetDigitalVoucherType(digitalVoucherType);
        }

        public void SetDigitalVoucherFileTypeFilter(string digitalVoucherFileTypeFilter)
        {
            _handling.SetDigitalVoucherFileTypeFilter(digitalVoucherFileTypeFilter);
        }

        public void SetHandleFilesForAV(bool handleFilesForAV)
        {
            _handling.SetHandleFilesForAV(handleFilesForAV);
        }

        public void SetMultiSelect(bool multiSelect)
        {
            _handling.SetMultiSelect(multiSelect);
        }

        public void SetLastPathForAV(string lastPathForAV)
        {
            _handling.SetLastPathForAV(lastPathForAV);
        }

        private int SelectedIndex
        {
            get { return _listFiles.SelectedIndices.Count > 0 ? _listFiles.SelectedIndices[0] : -1; }
        }

        private void FillList(int selectIndex)
        {
            _handling.GetData(_fileId);
            _listFiles.Items.Clear();
            for (int i = 0; i < _handling.FileDataList.Count; i++)
                _listFiles.Items.Add(new ListViewItem(new[] { _handling.FileDataList[i].Content, _handling.GetFileInfo(i) }));
            if (_listFiles.Items.Count > 0)
                _listFiles.Items[Math.Max(0, Math.Min(selectIndex, _listFiles.Items.Count - 1))].Selected = true;
            ShowSelected();
        }

        private void ShowSelected()
        {
            var index = SelectedIndex;
            _buttonShow.Enabled = index >= 0;
            _viewer.ShowVoucher(index >= 0 ? _handling.GetFileName(index) : null);
        }

        private void Open()
        {
            if (SelectedIndex >= 0)
                _handling.Open(SelectedIndex);
        }

        private void NewFiles()
        {
            if (_handling.New(_fileId))
            {
                _changed = true;
                FillList(_handling.FileDataList.Count - 1);
            }
        }

        private void DeleteSelected()
        {
            var index = SelectedIndex;
            // The viewer holds a copy only, so the stored file can be deleted.
            _viewer.ResetViewer();
            if (index >= 0 && _handling.Delete(_fileId, index))
                _changed = true;
            FillList(index);
        }

        private void ListFilesAfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            _changed |= _handling.Edit(_fileId, e.Item, e.Label);
        }

        private void CallHelp()
        {
            if (!string.IsNullOrEmpty(_helpFile))
            {
                LxHhlp10.ILXHelp2 hlp = new LxHhlp10.LXHelpClass();
                hlp.CallHelp(0, _helpFile, 15, (int)HelpMemo.IdFileEditor);
            }
        }
    }
}
