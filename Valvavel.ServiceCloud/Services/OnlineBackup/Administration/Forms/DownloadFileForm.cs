/*
 * Lets the user pick the folder a downloaded file is saved to, under a file name the caller fixes.
 * The caller sets DownloadFileName and DownloadFilePath before showing the form, and Load copies
 * them into the text boxes and locks the name box. Typing or the Find button changes the folder
 * box, whose TextChanged handler writes back into DownloadFilePath. OK closes the form with
 * DialogResult.OK only once the folder exists and any existing file there is writable and the user
 * agrees to overwrite it. The Cancel button closes it with Cancel.
 */
using DialogResult = System.Windows.Forms.DialogResult;
using FileInfo = System.IO.FileInfo;
using File = System.IO.File;
using FileAccess = System.IO.FileAccess;
using FileMode = System.IO.FileMode;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DirectoryInfo = System.IO.DirectoryInfo;
using Path = System.IO.Path;
using EventArgs = System.EventArgs;
using Exception = System.Exception;
using ArgumentException = System.ArgumentException;

using PathTooLongException = System.IO.PathTooLongException;
using SecurityException = System.Security.SecurityException;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Forms
{
    using Valvavel.Core.Diagnostics.Logging;
    using E = Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Properties.Resources;

    /// <summary>
    /// Representation of a form used to choose where a downloaded file is saved
    /// </summary>
    public partial class DownloadFileForm : System.Windows.Forms.Form
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private string _DownloadFileName;
        /// <summary>
        /// Kept in step with the folder text box, so after an OK result it holds the folder the
        /// user confirmed.
        /// </summary>
        private string _DownloadFilePath;

        #region Constructors

        public DownloadFileForm()
        {
            InitializeComponent();
        }

        #endregion

        public string DownloadFilePath
        {
            get { return _DownloadFilePath; }
            // Unlike DownloadFileName, this setter leaves the text box alone, so a value set after
            // Load is not shown.
            set { _DownloadFilePath = value; }
        }

        public string DownloadFileName
        {
            get { return _DownloadFileName; }
            set
            {
                // The text box is written only when the name actually changes.
                if (value != _DownloadFileName)
                {
                    _DownloadFileName = value;
                    _textBoxFileName.Text = _DownloadFileName;
                }
            }
        }

        #region Events

        private void _buttonFind_Click(object sender, System.EventArgs e)
        {
            // The browser may create a new folder. A cancelled browse leaves the path box as it
            // was.
            _folderBrowserDialog.ShowNewFolderButton = true;
            _folderBrowserDialog.Description = E.DownloadFileFolderSelectingText;
            if (_folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Writing the text box raises TextChanged, which copies the folder into
                // DownloadFilePath.
                _textBoxFilePath.Text = _folderBrowserDialog.SelectedPath;
            }
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            // An empty or missing folder keeps the form open, because DialogResult stays unset,
            // and focus returns to the path box.
            if (!IsGoodPath())
            {
                MessageBox.Show(
                    this,
                    E.DownloadFileBadPath,
                    E.DownloadFileBadPathCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None);
                _textBoxFilePath.Focus();
                return;
            }
            // For example, C:\Backups and report.txt combine to C:\Backups\report.txt.
            string fileName = Path.Combine(_textBoxFilePath.Text, _textBoxFileName.Text);
            if (File.Exists(fileName))
            {
                // Overwrite is offered only when the existing file opens for writing. Any answer
                // but Yes keeps the form open.
                if (CanWrite(fileName))
                {
                    if (MessageBox.Show(
                        this,
                        string.Format(E.DownloadFileExists, _textBoxFileName.Text),
                        E.DownloadFileExistsCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.None) != DialogResult.Yes)
                    {
                        _textBoxFilePath.Focus();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(
                        this,
                        string.Format(E.DownloadFileExistsNotWriteable, _textBoxFileName.Text),
                        E.DownloadFileExistsCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None);
                    _textBoxFilePath.Focus();
                    return;
                }
            }
            // Reached when no file exists yet or the user accepted the overwrite.
            DialogResult = DialogResult.OK;
        }

        private static bool CanWrite(string file)
        {
            try
            {
                // FileMode.Open opens the existing file without truncating it, so the probe leaves
                // its contents intact, and the handle is closed at once. Any exception, such as
                // read-only or locked files, counts as not writable.
                File.Open(file, FileMode.Open, FileAccess.Write).Close();
                return (true);
            }
            catch
            {
                return (false);
            }
        }


        private bool IsGoodPath()
        {
            bool isGoodPath = true;
            // Empty text is rejected without touching the file system.
            if (string.IsNullOrEmpty(_textBoxFilePath.Text))
            {
                isGoodPath = false;
            }
            else
            {
                try
                {
                    // Check whether the folder exists.
                    if (!new DirectoryInfo(_textBoxFilePath.Text).Exists)
                    {
                        isGoodPath = false;
                    }
                }
                catch (ArgumentException exc)
                {
                    // Malformed paths, denied access, overlong paths and any other exception are
                    // each logged and treated as a bad path instead of being rethrown.
                    Logger.Error(exc, "ArgumentException in DownloadFileForm.IsGoodPath() was generated.");
                    isGoodPath = false;
                }
                catch (SecurityException exc)
                {
                    Logger.Error(exc, "SecurityException in DownloadFileForm.IsGoodPath() was generated.");
                    isGoodPath = false;
                }
                catch (PathTooLongException exc)
                {
                    Logger.Error(exc, "PathTooLongException in DownloadFileForm.IsGoodPath() was generated.");
                    isGoodPath = false;
                }
                catch (Exception exc)
                {
                    Logger.Error(exc, "Unknown Exception in DownloadFileForm.IsGoodPath() was generated.");
                    isGoodPath = false;
                }
            }
            return isGoodPath;
        }

        private void _textBoxFilePath_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on typing, on folder browsing and on the Load assignment.
            _DownloadFilePath = _textBoxFilePath.Text;
        }

        #endregion

        private void DownloadFileForm_Load(object sender, EventArgs e)
        {
            // Writing the path box here raises TextChanged, which stores the same value back into
            // DownloadFilePath.
            _textBoxFileName.Text = DownloadFileName;
            _textBoxFilePath.Text = DownloadFilePath;
            // The name is fixed by the caller; only the folder can be chosen.
            _textBoxFileName.Enabled = false;
        }
    }
}
