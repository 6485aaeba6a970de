/*
 * Manages the list of file attachments for one memo and the files behind it. GetData loads the
 * list from an IMemoDataProvider. Every index-based method reads that shared list, and every
 * change is written back through SetFileData. SetDataProvider must be called before any method
 * that resolves a path or saves, since those use the provider without a null check. The AV flag
 * decides whether picked files are copied into the memo storage directory under a generated name
 * or linked in place by their full path, and whether deleting also removes the file on disk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Lannetra.BuchhalterCommon.Memo.Interfaces;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
    internal class MemoEditFileHandling
    {
        /// <summary>
        /// When true, files are linked in place: AddNewAV stores the full path, Delete keeps the
        /// file on disk, and New takes its start folder from _lastPathForAV instead of the
        /// registry.
        /// </summary>
        private bool _handleFilesForAV;

        /// <summary>
        /// Start folder for the open dialog in AV mode; it is not updated after a file is picked.
        /// </summary>
        private string _lastPathForAV;

        private IMemoDataProvider _dataProvider;

        public IList<FileData> FileDataList
        {
            get { return _fileDataList; }
        }

        public void SetDataProvider(IMemoDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
        }

        /// <summary>
        /// Zero or negative sizes are ignored, so the 2 MB default (2 * 1024 * 1024 = 2,097,152
        /// bytes) stays in effect.
        /// </summary>
        public void SetDigitalVoucherMaxSize(int size)
        {
            if (size <= 0) return;
            _digitalVoucherMaxSize = size;
        }

        /// <summary>
        /// Expects extensions separated by '|', e.g. ".pdf|.png" becomes { ".pdf", ".png" }.
        /// CheckDigitalVoucherType compares them to the lowercased extension with its dot, so
        /// entries need that same form. Null or empty keeps the current list.
        /// </summary>
        public void SetDigitalVoucherType(string digitalVoucherType)
        {
            if (string.IsNullOrEmpty(digitalVoucherType)) return;
            var digitalVoucherTypeArray = digitalVoucherType.Split('|');
            _digitalVoucherType = digitalVoucherTypeArray;
        }

        public void SetDigitalVoucherFileTypeFilter(string digitalVoucherFileTypeFilter)
        {
            if (string.IsNullOrEmpty(digitalVoucherFileTypeFilter)) return;
            _digitalVoucherFileTypeFilter = digitalVoucherFileTypeFilter;
        }

        public void SetHandleFilesForAV(bool handleFilesForAV)
        {
            _handleFilesForAV = handleFilesForAV;
        }

        public void SetMultiSelect(bool multiSelect)
        {
            _multiSelect = multiSelect;
        }

        public void SetLastPathForAV(string lastPathForAV)
        {
            _lastPathForAV = lastPathForAV;
        }

        /// <summary>
        /// Replaces the whole list with the provider's data for fileId. Without a provider, the
        /// previous list is kept.
        /// </summary>
        public void GetData(string fileId)
        {
            if (_dataProvider != null)
                _fileDataList = _dataProvider.GetFileData(fileId);
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Returns the shell icon associated with the entry's stored file. The system WinLogo icon
        /// is the fallback when the index is too large, the file is missing, no icon is found, or
        /// one of the caught exceptions occurs.
        /// </summary>
        public Image GetFileImage(int listIndex)
        {
            Icon memoIcon = SystemIcons.WinLogo;

            if (listIndex < _fileDataList.Count)
            {
                var memoFileData = _fileDataList[listIndex];
                // Path.Combine returns SourceLink unchanged when it is rooted, so AV entries
                // holding a full path resolve to that path, while generated names resolve inside
                // the storage folder.
                string urlFileName = Path.Combine(_dataProvider.GetMemoStoragePath(), memoFileData.SourceLink);

                try
                {
                    if (File.Exists(urlFileName))
                    {
                        var FileName = new StringBuilder(urlFileName);
                        int Index = 0;
                        IntPtr Large;
                        // Index 0 asks for the first icon. The returned handle belongs to the
                        // caller and has to be released.
                        Large =
                            SafeNativeMethods.ExtractAssociatedIcon(new HandleRef(null, IntPtr.Zero), FileName, ref Index);

                        if (Large != IntPtr.Zero)
                        {
                            try
                            {
                                // Icon.FromHandle does not take ownership of the handle. ToBitmap
                                // copies the pixels before the finally block destroys the handle,
                                // so the returned bitmap stays valid.
                                using (var fileIcon = Icon.FromHandle(Large))
                                    return fileIcon.ToBitmap();
                            }
                            finally
                            {
                                DestroyIcon(Large);
                            }
                        }
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    MessageBox.Show("GetFileImage: {0}", ex.ToString());
                }
                catch (DirectoryNotFoundException ex)
                {
                    MessageBox.Show("GetFileImage: {0}", ex.ToString());
                }
                catch (IOException ex)
                {
                    MessageBox.Show("GetFileImage: {0}", ex.ToString());
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show("GetFileImage: {0}", ex.ToString());
                }
            }
            return memoIcon.ToBitmap();
        }

        /// <summary>
        /// Returns the stored file's local creation time as short date, a space and short time. It
        /// returns "Nicht vorhanden!" when the file is gone, and an empty string when the index is
        /// past the end of the list.
        /// </summary>
        public string GetFileInfo(int listIndex)
        {
            string fileInfo = string.Empty;

            if (listIndex < _fileDataList.Count)
            {
                var memoFileData = _fileDataList[listIndex];
                string urlFileName = Path.Combine(_dataProvider.GetMemoStoragePath(), memoFileData.SourceLink);
                var memoFileInfo = new FileInfo(urlFileName);

                if (memoFileInfo.Exists)
                {
                    fileInfo = memoFileInfo.CreationTime.ToShortDateString();
                    fileInfo += " ";
                    fileInfo += memoFileInfo.CreationTime.ToShortTimeString();
                }
                else
                {
                    fileInfo = "Nicht vorhanden!";
                }
            }
            return fileInfo;
        }

        /// <summary>
        /// Gives the resolved full path without checking that the file exists; an index past the
        /// end yields an empty string.
        /// </summary>
        public string GetFileName(int listIndex)
        {
            string fileName = string.Empty;

            if (listIndex < _fileDataList.Count)
            {
                var memoFileData = _fileDataList[listIndex];
                fileName = Path.Combine(_dataProvider.GetMemoStoragePath(), memoFileData.SourceLink);
            }
            return fileName;
        }

        /// <summary>
        /// Treats the file as locked when an exclusive read/write open fails with any IOException.
        /// A missing file counts as unlocked, and an UnauthorizedAccessException is not caught
        /// here.
        /// </summary>
        private static bool IsFileLocked(string fileName)
        {
            if (!File.Exists(fileName))
                return false;

            FileStream stream = null;
            try
            {
                var file = new FileInfo(fileName);
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        /// <summary>
        /// Removes the entry at listIndex and saves the list, after a lock check and user
        /// confirmation. The file on disk is deleted only in non-AV mode. When the file is already
        /// missing, the user is told and the entry is removed once they acknowledge. Returns true
        /// only when the entry was removed.
        /// </summary>
        public bool Delete(string fileId, int listIndex)
        {
            var result = false;

            if (listIndex < 0 || listIndex >= _fileDataList.Count) return false;

            var memoFileData = _fileDataList[listIndex];
            string urlFileName = Path.Combine(_dataProvider.GetMemoStoragePath(), memoFileData.SourceLink);

            if (File.Exists(urlFileName))
            {
                // Clearing attributes first lets a read-only file pass the read/write lock check
                // and be deleted afterwards.
                File.SetAttributes(urlFileName, FileAttributes.Normal);
            }

            if (MemoEditFileHandling.IsFileLocked(urlFileName))
            {
                string strMessage = "Der Beleg\n";
                strMessage += "'" + memoFileData.Content + "'\n";
                strMessage += "ist in Verwendung!";
                MessageBox.Show(strMessage);
                return false;
            }

            if (File.Exists(urlFileName))
            {
                string strMessage, strCaption;
                if (!_handleFilesForAV)
                {
                    strMessage = "Sind Sie sicher, dass Sie den ausgewählten Beleg\n";
                    strMessage += "'" + memoFileData.Content + "'\n";
                    strMessage += "löschen möchten?";
                    strCaption = "Beleg löschen";
                }
                else
                {
                    strMessage = "Möchten Sie das Bild \n";
                    strMessage += "'" + memoFileData.Content + "'\n";
                    strMessage += "löschen?";
                    strCaption = "Bild löschen";
                }

                var dialogResult = MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        // AV entries point at the user's own file, so only the list entry is
                        // dropped.
                        if (File.Exists(urlFileName) && !_handleFilesForAV)
                            File.Delete(urlFileName);

                        // The entry is removed only after the file deletion succeeded. An
                        // IOException from File.Delete skips both the removal and the save.
                        _fileDataList.RemoveAt(listIndex);
                        _dataProvider.SetFileData(fileId, _fileDataList);
                        result = true;
                    }
                    catch (IOException ioEx)
                    {
                        string strErrorMessage = "Der Beleg\n";
                        strErrorMessage += "'" + memoFileData.Content + "'\n";
                        strErrorMessage += "kann nicht gelöscht werden!\n";
                        strErrorMessage += "\n" + ioEx.ToString();
                        MessageBox.Show(strErrorMessage);
                    }
                }
            }
            else
            {
                string strMessage = "Der Beleg\n";
                strMessage += "'" + memoFileData.Content + "'\n";
                strMessage += "ist im Datenverzeichnis nicht mehr vorhanden.\n";
                strMessage += "Ggf. wurde die Datei gelöscht.\n";

                var dialogResult = MessageBox.Show(strMessage, "Beleg löschen", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.OK)
                {
                    _fileDataList.RemoveAt(listIndex);
                    _dataProvider.SetFileData(fileId, _fileDataList);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Overwrites the display text of the entry and saves the whole list; the result is always
        /// true when no exception occurs.
        /// </summary>
        public bool Edit(string fileId, int listIndex, string text)
        {
            bool result = false;

            _fileDataList[listIndex].Content = text;
            _dataProvider.SetFileData(fileId, _fileDataList);
            result = true;

            return result;
        }

        /// <summary>
        /// Builds a collision-free storage name that keeps only the source extension, e.g.
        /// "C:\x\Rechnung.pdf" gives "MemoStorage" + 32 hex digits + ".pdf". Guid.ToString() uses
        /// the hyphenated format, and the hyphens are stripped.
        /// </summary>
        private static string CreateFileName(string fileNameSource)
        {
            string fileName = "MemoStorage";

            var guid = Guid.NewGuid();
            fileName += guid.ToString().Replace("-", "");

            fileName += Path.GetExtension(fileNameSource);
            return fileName;
        }

        public bool AddNew(string fileId, string fileName, bool isMarked)
        {
            bool result = false;

            if (!_handleFilesForAV)
            {
                result = AddNewBH(fileId, fileName, isMarked);
            }
            else
            {
                result = AddNewAV(fileId, fileName, isMarked);
            }
            return result;
        }

        /// <summary>
        /// Copies the picked file into the storage folder under a generated name. Content keeps the
        /// original name without extension, and OriginalLink keeps the name with extension.
        /// </summary>
        bool AddNewBH(string fileId, string fileName, bool isMarked)
        {
            bool result = false;
            FileData memoFileData = new FileData();
            memoFileData.Id = fileId;
            memoFileData.Content = Path.GetFileNameWithoutExtension(fileName);
            memoFileData.SourceLink = CreateFileName(fileName);
            memoFileData.OriginalLink = Path.GetFileName(fileName);
            memoFileData.IsMarked = isMarked;

            string urlFileName = Path.Combine(_dataProvider.GetMemoStoragePath(), memoFileData.SourceLink);

            try
            {
                // Overwrite is allowed, but the GUID-based name makes an existing target unlikely.
                // The entry is added only after the copy succeeded.
                File.Copy(fileName, urlFileName, true);
                _fileDataList.Add(memoFileData);
                result = true;
            }
            catch (IOException ioEx)
            {
                MessageBox.Show(ioEx.Message);
            }

            // Saves on both success and IOException. After a failed copy, the unchanged list is
            // written.
            _dataProvider.SetFileData(fileId, _fileDataList);

            return result;
        }

        bool AddNewAV(string fileId, string fileName, bool isMarked)
        {
            bool result = false;
            var memoFileData = new FileData();
            memoFileData.Id = fileId;
            memoFileData.Content = Path.GetFileNameWithoutExtension(fileName);
            // In AV mode the full source path is stored, so GetFileName and Open resolve straight
            // to the original file.
            memoFileData.SourceLink = fileName;
            memoFileData.OriginalLink = Path.GetFileName(fileName);
            memoFileData.IsMarked = isMarked;

            _fileDataList.Add(memoFileData);
            result = true;

            _dataProvider.SetFileData(fileId, _fileDataList);

            return result;
        }

        /// <summary>
        /// Shows the open dialog and adds each picked file that passes the type check and then the
        /// size check. Rejected files get one warning each. Returns true if at least one file was
        /// added, since results are OR-combined.
        /// </summary>
        public bool New(string fileId)
        {
            bool result = false;

            string lastDirectoryName = @"C:\";
            string key = "LastDirectoryName";
            using (var fileDialog = new OpenFileDialog())
            {
                if (!_handleFilesForAV)
                {
                    // The stored value is read from the per-user application registry key, with
                    // "C:\" as the default when it is absent.
                    lastDirectoryName = Application.UserAppDataRegistry.GetValue(key, lastDirectoryName).ToString();
                }
                else
                {
                    lastDirectoryName = _lastPathForAV;
                }

                fileDialog.Title = "Beleg einfügen";

                fileDialog.Filter = _digitalVoucherFileTypeFilter;

                fileDialog.InitialDirectory = lastDirectoryName;
                fileDialog.Multiselect = _multiSelect;

                // Whole megabytes for the warning text, using integer division: the 2,097,152-byte
                // default shows 2, while 1,500,000 bytes would show 1.
                int listBoxLabel = (_digitalVoucherMaxSize / 1024) / 1024;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (var item in fileDialog.FileNames)
                    {
                        if (!CheckDigitalVoucherType(item))
                        {
                            MessageBox.Show(
                                string.Format(CultureInfo.CurrentCulture,
                                              "Die von Ihnen ausgewählte Datei: {0} kann nicht als digitaler Beleg verwendet werden.",
                                              item), "Beleg einfügen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (!CheckDigitalVoucherSize(item))
                        {
                            MessageBox.Show(
                                string.Format(CultureInfo.CurrentCulture,
                                              "Die von Ihnen ausgewählte Datei: {0} ist größer als {1} MB und kann nicht importiert werden.",
                                              item, listBoxLabel), "Beleg einfügen", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            result |= AddNew(fileId, item, false);
                            // The registry folder is written after each accepted file in both
                            // modes, so the last accepted file's folder wins. In AV mode it is
                            // never read back.
                            Application.UserAppDataRegistry.SetValue(key, Path.GetDirectoryName(item));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the stored file with its associated application through the shell. Out-of-range
        /// indices are ignored, and a missing file only produces a warning.
        /// </summary>
        public void Open(int listIndex)
        {
            if (listIndex < 0 || listIndex >= _fileDataList.Count) return;

            var memoFileData = _fileDataList[listIndex];
            string urlFileName = Path.Combine(_dataProvider.GetMemoStoragePath(), memoFileData.SourceLink);

            if (!File.Exists(urlFileName))
            {
                string strMessage = "Der Beleg\n";
                strMessage += "'" + memoFileData.Content + "'\n";
                strMessage += "ist im Datenverzeichnis nicht mehr vorhanden.\n";
                strMessage += "Ggf. wurde die Datei gelöscht.\n";

                var dialogResult = MessageBox.Show(strMessage, "Beleg öffnen", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Warning);
                return;
            }

            try
            {
                var psi = new ProcessStartInfo();
                psi.CreateNoWindow = false;
                psi.UseShellExecute = true;
                psi.FileName = urlFileName;
                psi.WindowStyle = ProcessWindowStyle.Normal;
                psi.Arguments = "";

                // Process.Start may return null when an existing process handles the file. The
                // using block just disposes the handle without waiting for the application.
                using (var process = Process.Start(psi))
                {
                }
            }
            catch (Exception ex)
            {
                string strMessage = "Der Beleg\n";
                strMessage += "'" + memoFileData.Content + "'\n";
                strMessage += "kann nicht geöffnet werden!\n";
                strMessage += "\n" + ex.ToString();
                MessageBox.Show(strMessage);
            }
        }

        /// <summary>
        /// Compares against the configured maximum in bytes, and a file of exactly that size
        /// passes. A file that no longer exists fails.
        /// </summary>
        bool CheckDigitalVoucherSize(string fileName)
        {
            if (File.Exists(fileName))
            {
                var file = new FileInfo(fileName);
                return file.Length <= _digitalVoucherMaxSize;
            }
            return false;
        }

        private bool CheckDigitalVoucherType(string fileName)
        {
            if (File.Exists(fileName))
            {
                var file = new FileInfo(fileName);
                // Matching is exact against the list entries, so the extension is lowercased
                // first; e.g. "Scan.PDF" yields ".pdf".
                return _digitalVoucherType.Contains(file.Extension.ToLower(CultureInfo.CurrentCulture));
            }
            return false;
        }

        private int _digitalVoucherMaxSize = 2 * 1024 * 1024;

        private string[] _digitalVoucherType =
            new string[]
                {
                    ".pdf", ".bmp", ".jpg", ".jpeg", ".jpe", ".jfif", ".png", ".tif", ".tiff", ".doc", ".docx", ".xls",
                    ".xlsx", ".odt", ".txt"
                };

        /// <summary>
        /// Standard OpenFileDialog filter pairs of display text and pattern, separated by '|'. The
        /// first pair shows all files, so CheckDigitalVoucherType still does the actual filtering.
        /// </summary>
        private string _digitalVoucherFileTypeFilter =
            "Alle Dateien (*.*)|*.*|" +
            "PDF (*.pdf)|*.pdf|" +
            "Bild Datei (*.bmp, *.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.tif, *.tiff)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.png;*.tif;*.tiff|" +
            "Word Dokument (*.doc, *.docx )|*.doc;*.docx|" +
            "Excel Datei (*.xls, *.xlsx )|*.xls;*.xlsx|" +
            "OpenDocument Text (*.odt)|*.odt|" +
            "Textdatei (*.txt)|*.txt";

        private bool _multiSelect = true;

        /// <summary>
        /// Starts empty, so index-based calls made before GetData see no entries.
        /// </summary>
        private IList<FileData> _fileDataList = new List<FileData>();
    }
}
