using System;
using System.Drawing;
using System.Windows.Forms;
using Lannetra.BuchhalterCommon.Memo.Interfaces;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
    /// <summary>
    /// Edits the note of one memo id: the text of the stored note; OK stores it (an empty text
    /// deletes the note), Cancel leaves it as it was.
    /// </summary>
    public class MemoEditNote : Form
    {
        private readonly TextBox _textNote;
        private readonly Button _buttonHelp;
        private IMemoDataProvider _dataProvider;
        private string _noteId;
        private string _helpFile;

        public MemoEditNote()
        {
            Text = "Notiz";
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            _textNote = new TextBox { Name = "textNote", Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Location = new Point(10, 10), Size = new Size(460, 262), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            var buttonOk = new Button { Name = "buttonOk", Text = "OK", Location = new Point(290, 284), Size = new Size(85, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            buttonOk.Click += ButtonOkClick;
            var buttonCancel = new Button { Name = "buttonCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(385, 284), Size = new Size(85, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            _buttonHelp = new Button { Name = "buttonHelp", Image = Properties.Resources.helpNew32, Location = new Point(10, 280), Size = new Size(34, 34), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Visible = false };
            _buttonHelp.Click += (sender, e) => CallHelp();
            HelpRequested += (sender, e) => CallHelp();
            Controls.AddRange(new Control[] { _textNote, buttonOk, buttonCancel, _buttonHelp });
            CancelButton = buttonCancel;
        }

        public void SetDataProvider(IMemoDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
        }

        public void SetTitle(string titleText)
        {
            Text = string.IsNullOrEmpty(titleText) ? "Notiz" : "Notiz - " + titleText;
        }

        /// <summary>
        /// Loads the note of the id, an empty text when it has none.
        /// </summary>
        public void SetId(string noteId)
        {
            _noteId = noteId;
            _textNote.Text = _dataProvider != null && _dataProvider.ExistsNote(noteId) ? _dataProvider.GetNoteData(noteId).Content : string.Empty;
        }

        public void SetHelpFile(string helpFile)
        {
            _helpFile = helpFile;
            _buttonHelp.Visible = !string.IsNullOrEmpty(helpFile);
            _buttonHelp.Enabled = System.IO.File.Exists(helpFile ?? string.Empty);
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            if (_dataProvider != null)
            {
                if (string.IsNullOrWhiteSpace(_textNote.Text))
                    _dataProvider.DeleteNote(_noteId);
                else
                    _dataProvider.SetNoteData(_noteId, new NoteData { Id = _noteId, Content = _textNote.Text });
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CallHelp()
        {
            if (!string.IsNullOrEmpty(_helpFile))
            {
                LxHhlp10.ILXHelp2 hlp = new LxHhlp10.LXHelpClass();
                hlp.CallHelp(0, _helpFile, 15, (int)HelpMemo.IdNoteEditor);
            }
        }
    }
}
