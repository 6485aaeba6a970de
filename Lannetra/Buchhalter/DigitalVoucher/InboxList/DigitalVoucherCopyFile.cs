namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Copy file class when a voucher have the same name that already exists in the inbox.
    /// </summary>
    public partial class DigitalVoucherCopyFile : Form
    {
        /// <summary>
        /// Private field of the source file name.
        /// </summary>
        private string _sourceFileName;

        /// <summary>
        /// Private field of the source file path.
        /// </summary>
        private string _sourcePath;

        /// <summary>
        /// Private field of the destination file name.
        /// </summary>
        private string _destinationFileName;

        /// <summary>
        /// Private field of the destination file path.
        /// </summary>
        private string _destinationPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="DigitalVoucherCopyFile"/> class.
        /// Forms for the copy when asking to replace existing image or now.
        /// </summary>
        /// <param name="sourceFileName">Path of the source file.</param>
        /// <param name="destinationPath">Path of the destination file.</param>
        public DigitalVoucherCopyFile(string sourceFileName, string destinationPath)
        {
            this.InitializeComponent();
            // Init reads the file system, so the labels show the state at the time the dialog is
            // built.
            this.Init(sourceFileName, destinationPath);
        }

        /// <summary>
        /// Checks if the copy was successful or not.
        /// </summary>
        /// <returns>Returns a bool which define if the copy was successful or not.</returns>
        public bool IsCopySuccess()
        {
            // The copy runs only when the name is free in the destination. If the name already
            // exists, nothing is copied and false is returned, leaving the choice to this dialog.
            // FileCopy reports an IOException in a message box and returns normally, so true means
            // a copy was attempted.
            if (!File.Exists(Path.Combine(this._destinationPath, this._sourceFileName)))
            {
                FileCopy(Path.Combine(this._sourcePath, this._sourceFileName), Path.Combine(this._destinationPath, this._sourceFileName));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Split bytes to display in Bytes, KB, MB, ..., EB.
        /// </summary>
        /// <param name="byteCount">Count of bytes of a file.</param>
        /// <returns>Returns a string of the converted bytes in Bytes, KB, MB, ..., EB.</returns>
        private static string BytesToString(long byteCount)
        {
            string[] suf = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
            // Zero needs its own branch because Math.Log(0) is negative infinity, which cannot
            // index suf.
            if (byteCount == 0)
            {
                return "0" + suf[0];
            }

            long bytes = Math.Abs(byteCount);
            // Example: 1536 bytes gives log base 1024 of about 1.06, so place is 1, and 1536 /
            // 1024 gives 1.5, shown as "1.5KB" or "1,5KB" depending on the current culture.
            int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            double num = Math.Round(bytes / Math.Pow(1024, place), 1);
            // Math.Abs and Math.Sign keep negative counts formatted with their sign.
            return (Math.Sign(byteCount) * num).ToString(CultureInfo.CurrentCulture) + suf[place];
        }

        /// <summary>
        /// Get the info of the particular file.
        /// </summary>
        /// <param name="nameInfo">File name of the particular file.</param>
        /// <param name="fileName">Path to the file.</param>
        /// <returns>Returns a string of the file name, the size of the file and the creation date of the file.</returns>
        private static string GetFileNameInfo(string nameInfo, string fileName)
        {
            string info = string.Empty;
            string fileSizeStr = string.Empty;
            string creationDateStr = string.Empty;
            // For a missing file, the size and date stay empty and the result reads "name; ; ".
            if (File.Exists(fileName))
            {
                var fileInfo = new FileInfo(fileName);
                fileSizeStr = BytesToString(fileInfo.Length);
                var creationDate = File.GetCreationTime(fileName);
                creationDateStr = creationDate.ToShortDateString();
            }

            info = nameInfo + "; " + fileSizeStr + "; " + creationDateStr;

            return info;
        }

        /// <summary>
        /// Gets a unique file path. Check if the combination of the path and file name already exists. If yes create a new name.
        /// Name like FileName.pdf >> FileName (2).pdf.
        /// </summary>
        /// <param name="fileName">File name with the source path.</param>
        /// <returns>Returns a non-existing combination of path and file name.</returns>
        private static string GetUniqueFilePath(string fileName)
        {
            // Check if file already exists. If yes, change create a new name
            if (File.Exists(fileName))
            {
                string dir = Path.GetDirectoryName(fileName);
                string name = Path.GetFileNameWithoutExtension(fileName);
                string ext = Path.GetExtension(fileName);
                int i = 1;

                // Regex: Is there already a number in the filename? We need to increment that
                var m = Regex.Match(fileName, @"(.+) \((\d+)\)\.\w+");
                // The pattern is matched against the whole path. For example, for an existing
                // "Beleg (3).pdf", name becomes "Beleg" and counting continues at 3.
                if (m.Success)
                {
                    name = m.Groups[1].Value;
                    i = int.Parse(m.Groups[2].Value, CultureInfo.CurrentCulture);
                }

                // i is raised before the first try, so a plain "Beleg.pdf" first tries "Beleg
                // (2).pdf", and "Beleg (3).pdf" first tries "Beleg (4).pdf". The loop ends only at
                // a name that does not exist.
                do
                {
                    i++;
                    fileName = Path.Combine(dir, string.Format(CultureInfo.CurrentCulture, "{0} ({1}){2}", name, i, ext));
                }
                while (File.Exists(fileName));
            }

            return fileName;
        }

        /// <summary>
        /// Init method of the file path and name (source and destination).
        /// </summary>
        /// <param name="sourceFileName">File name with path of the source.</param>
        /// <param name="destinationPath">Path of the destination without file name.</param>
        private void Init(string sourceFileName, string destinationPath)
        {
            this._sourceFileName = Path.GetFileName(sourceFileName);
            this._sourcePath = Path.GetDirectoryName(sourceFileName);
            this._destinationPath = destinationPath;

            string fileName = Path.Combine(destinationPath, Path.GetFileName(sourceFileName));
            // The renamed target is chosen once here and is not checked again when the button is
            // clicked.
            this._destinationFileName = Path.GetFileName(GetUniqueFilePath(fileName));

            // The replace and rename lines both show the size and date of the source file. The
            // keep line shows those of the file already in the inbox.
            this.labelCopyReplaceInfo.Text = GetFileNameInfo(this._sourceFileName, Path.Combine(this._sourcePath, this._sourceFileName));
            this.labelNotCopyInfo.Text = GetFileNameInfo(this._sourceFileName, Path.Combine(this._destinationPath, this._sourceFileName));
            this.labelCopyRenameInfo.Text = GetFileNameInfo(this._destinationFileName, Path.Combine(this._sourcePath, this._sourceFileName));
        }

        /// <summary>
        /// Copy the file with the input of the source and destination file paths.
        /// </summary>
        /// <param name="sourceFile">File which need to copy with the path.</param>
        /// <param name="destinationFile">File name of the destination, could be renamed if same name already exists.</param>
        private static void FileCopy(string sourceFile, string destinationFile)
        {
            try
            {
                // File.Create truncates an existing destination, which is what makes the replace
                // choice overwrite.
                using (FileStream fsSource = File.OpenRead(sourceFile))
                {
                    using (FileStream fsDest = File.Create(destinationFile))
                    {
                        fsSource.CopyTo(fsDest);
                        fsDest.Flush();
                    }
                }
            }
            catch (IOException ex)
            {
                // Only IOException is caught here, so UnauthorizedAccessException and argument
                // errors still propagate to the caller.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Method which is called after clicking on the Copy and Replace button.
        /// </summary>
        /// <param name="sender">Button which fires the event.</param>
        /// <param name="e">Arguments of the button click event.</param>
        private void ButtonCopyReplaceClick(object sender, EventArgs e)
        {
            // The file is written under the source name, overwriting the voucher already in the
            // inbox.
            FileCopy(Path.Combine(this._sourcePath, this._sourceFileName), Path.Combine(this._destinationPath, this._sourceFileName));
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Method which is called after clicking on the Not Copy button.
        /// </summary>
        /// <param name="sender">Button which fires the event.</param>
        /// <param name="e">Arguments of the button click event.</param>
        private void ButtonNotCopyClick(object sender, EventArgs e)
        {
            // Nothing is copied, yet the result is OK like the copy choices. Only Cancel returns
            // DialogResult.Cancel.
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Method which is called after clicking on the Copy Rename but keep both button.
        /// </summary>
        /// <param name="sender">Button which fires the event.</param>
        /// <param name="e">Arguments of the button click event.</param>
        private void ButtonCopyRenameClick(object sender, EventArgs e)
        {
            // The file is written under the unique name chosen in Init, so the existing voucher is
            // kept.
            FileCopy(Path.Combine(this._sourcePath, this._sourceFileName), Path.Combine(this._destinationPath, this._destinationFileName));
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Method which is called after clicking on the Cancel button.
        /// </summary>
        /// <param name="sender">Button which fires the event.</param>
        /// <param name="e">Arguments of the button click event.</param>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
