/*
 * Stores memo notes and their attached files for a bookkeeping database, either in a local file
 * database under a given folder or on a Sybase server, as picked by the Connect overload called.
 * Each public call hands the shared _database to a static helper on MemoTableNote, MemoTableFile
 * or MemoTableOption, and most calls are timed in a Track scope. Attached files are kept as
 * physical files in the memo storage folder. Their rows hold only a name relative to that folder,
 * so copying, deleting and locating files pair table calls with File operations. Connect must come
 * first, and Dispose disconnects and releases the database.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using Lannetra.BuchhalterCommon.Memo.Interfaces;

using Valvavel.Core.Diagnostics.Tracking;

namespace Lannetra.BuchhalterCommon.Memo.DataProvider
{
    public class MemoDataProvider : IMemoDataProvider, IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool) so that a second Dispose does not touch the database again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Shared by every table call; null until a Connect overload runs and again after Dispose.
        /// </summary>
        private IMemoDatabase _database;
        /// <summary>
        /// Folder that holds the physical attachment files; every SourceLink is resolved against
        /// it.
        /// </summary>
        private string _memoStoragePath;

        /// <summary>
        /// Opens the file-based database and places the storage folder in a MemoStorage subfolder
        /// of pathDatabase.
        /// </summary>
        public void Connect(
            string pathDatabase,
            string pathTemplate)
        {
            // Closes any earlier connection first, so calling Connect again switches databases
            // instead of keeping the old one open.
            Disconnect();

            using (Track.Scopes["MemoDataProvider"].Start("Connect()"))
            {
                _memoStoragePath = Path.Combine(
                    pathDatabase,
                    "MemoStorage");

                _database = new MemoDatabase(
                    pathDatabase,
                    pathTemplate);

                // Runs SQLiteUpdates.Update on the newly opened database, before any table helper
                // uses it.
                SQLiteUpdates.Update(_database);
            }
        }

        /// <summary>
        /// Server overload; it leaves _memoStoragePath unchanged, so SetMemoStoragePath has to
        /// supply the folder before any file operation.
        /// </summary>
        public void Connect(
            string dsn,
            string user,
            string password,
            string database)
        {
            Disconnect();

            using (Track.Scopes["MemoDataProvider"].Start("Connect()"))
            {
                _database = new SybaseMemoDatabase(
                    dsn,
                    user,
                    password,
                    database);
            }
        }

        public void SetMemoStoragePath(string memoStoragePath)
        {
            _memoStoragePath = memoStoragePath;
        }

        public void Disconnect()
        {
            using (Track.Scopes["MemoDataProvider"].Start("Disconnect()"))
            {
                // Does nothing before the first Connect, because _database is still null then.
                _database?.Disconnect();
            }
        }

        /// <summary>
        /// Creates the storage folder on first use, so File.Copy and FileInfo calls built on this
        /// path find an existing directory. A path must already be set by the file-based Connect or
        /// by SetMemoStoragePath.
        /// </summary>
        public string GetMemoStoragePath()
        {
            if (!Directory.Exists(_memoStoragePath))
            {
                Directory.CreateDirectory(_memoStoragePath);
            }

            return _memoStoragePath;
        }

        public bool ExistsNote(string noteId)
        {
            var exists = MemoTableNote.Exists(
                _database,
                noteId);

            return (exists);
        }

        public bool ExistsFiles(string fileId)
        {
            var exists = MemoTableFile.Exists(
                _database,
                fileId);

            return (exists);
        }

        public bool SetNoteData(
            string noteId,
            NoteData noteData)
        {
            var result = false;

            using (Track.Scopes["MemoDataProvider"].Start("SetNoteData()"))
            {
                result = MemoTableNote.SetData(
                    _database,
                    noteId,
                    noteData);
            }

            return (result);
        }

        public NoteData GetNoteData(string noteId)
        {
            var result = new NoteData();

            using (Track.Scopes["MemoDataProvider"].Start("GetNoteData()"))
            {
                result = MemoTableNote.GetData(
                    _database,
                    noteId);
            }

            return (result);
        }

        public bool SetFileData(
            string fileId,
            IList<FileData> fileDataList)
        {
            var result = false;

            using (Track.Scopes["MemoDataProvider"].Start("SetFileData()"))
            {
                result = MemoTableFile.SetData(
                    _database,
                    fileId,
                    fileDataList);
            }

            return (result);
        }

        public IList<FileData> GetFileData(string fileId)
        {
            IList<FileData> result = new List<FileData>();

            using (Track.Scopes["MemoDataProvider"].Start("GetFileData()"))
            {
                result = MemoTableFile.GetData(
                    _database,
                    fileId);
            }

            return (result);
        }

        /// <summary>
        /// Returns the full path of the attachment with the oldest file-system creation time, or an
        /// empty string when fileId has no rows. For example, rows pointing at a.pdf created on
        /// Monday and b.pdf created on Tuesday yield the path of a.pdf.
        /// </summary>
        public string GetFirstFileInfo(string fileId)
        {
            var fileDataList = GetFileData(fileId);

            var files = new List<FileInfo>();

            foreach(var fileData in fileDataList)
            {
                var fileName = Path.Combine(
                    GetMemoStoragePath(),
                    fileData.SourceLink);

                files.Add(new FileInfo(fileName));
            }

            var fileEarliest = files
                .OrderBy(f => f.CreationTime)
                .FirstOrDefault();

            return fileEarliest == null
                ? string.Empty
                : fileEarliest.FullName;
        }

        public IList<string> IdListNote()
        {
            IList<string> result = new List<string>();

            using (Track.Scopes["MemoDataProvider"].Start("IdListNote()"))
            {
                result = MemoTableNote.GetIdList(_database);
            }

            return (result);
        }

        public IList<string> IdListFile()
        {
            IList<string> result = new List<string>();

            using (Track.Scopes["MemoDataProvider"].Start("IdListFile()"))
            {
                result = MemoTableFile.GetIdList(_database);
            }

            return (result);
        }

        /// <summary>
        /// Only database rows are renamed to the new id; the physical files stay where they are,
        /// because SourceLink does not contain the memo id.
        /// </summary>
        public void Move(
            string memoIdOld,
            string memoIdNew)
        {
            using (Track.Scopes["MemoDataProvider"].Start("Move()"))
            {
                MemoTableNote.Move(
                    _database,
                    memoIdOld,
                    memoIdNew);

                MemoTableFile.Move(
                    _database,
                    memoIdOld,
                    memoIdNew);
            }
        }

        /// <summary>
        /// Builds a collision-free storage name that keeps the source extension. For example,
        /// "scan.pdf" becomes "MemoStorage" followed by the 32 hex digits of a new Guid (hyphens
        /// removed) and ".pdf". A source with no extension gets no suffix.
        /// </summary>
        private static string CreateUniqueFilename(string fileNameSource)
        {
            string result = "MemoStorage";

            var guid = Guid.NewGuid();
            result += guid.ToString().Replace("-", "");
            result += Path.GetExtension(fileNameSource);

            return (result);
        }

        /// <summary>
        /// Gives the new memo its own physical copies rather than sharing files with the old one.
        /// Without this, DeleteFiles on either memo would remove files that the other still
        /// references.
        /// </summary>
        private void CopyMemoFiles(
            string fileIdOld,
            string fileIdNew)
        {
            // Copying onto the same id would only duplicate the files and rewrite the existing
            // rows, so it is skipped.
            if (fileIdOld == fileIdNew)
            {
                return;
            }

            if (!MemoTableFile.Exists(_database, fileIdOld))
            {
                return;
            }

            var fileDataList = MemoTableFile.GetData(_database, fileIdOld);

            foreach(var fileData in fileDataList)
            {
                var fileNameSource = Path.Combine(GetMemoStoragePath(), fileData.SourceLink);
                var fileNameNew = CreateUniqueFilename(fileData.OriginalLink);
                var fileNameTarget = Path.Combine(GetMemoStoragePath(), fileNameNew);

                File.Copy(fileNameSource, fileNameTarget, overwrite: true);

                // The in-memory row is pointed at the copy, so the rows saved under fileIdNew
                // reference the new files.
                fileData.SourceLink = fileNameNew;
            }

            MemoTableFile.SetData(
                _database,
                fileIdNew,
                fileDataList);
        }

        /// <summary>
        /// Notes are copied in the table first, and then CopyMemoFiles duplicates both the
        /// attachment rows and the files behind them.
        /// </summary>
        public void Copy(
            string memoIdOld,
            string memoIdNew)
        {
            using (Track.Scopes["MemoDataProvider"].Start("Copy()"))
            {
                MemoTableNote.Copy(
                    _database,
                    memoIdOld,
                    memoIdNew);

                CopyMemoFiles(
                    memoIdOld,
                    memoIdNew);
            }
        }

        public void DeleteNote(string noteId)
        {
            using (Track.Scopes["MemoDataProvider"].Start("DeleteNote()"))
            {
                MemoTableNote.Delete(
                    _database,
                    noteId);
            }
        }

        /// <summary>
        /// The rows are read before they are deleted, because their SourceLink values are needed to
        /// find the physical files.
        /// </summary>
        public void DeleteFiles(string fileId)
        {
            using (Track.Scopes["MemoDataProvider"].Start("DeleteFiles()"))
            {
                if (_database != null)
                {
                    var fileDataList = MemoTableFile.GetData(
                        _database,
                        fileId);

                    foreach(var fileData in fileDataList)
                    {
                        // Each file is deleted in its own try block, so an IOException on one
                        // file, such as a locked one, does not stop the rest from being removed.
                        try
                        {
                            if (fileData.IsMarked)
                            {
                                var fileName = Path.Combine(GetMemoStoragePath(), fileData.SourceLink);
                                File.Delete(fileName);
                            }
                            else
                            {
                                var fileName = Path.Combine(GetMemoStoragePath(), fileData.SourceLink);
                                File.Delete(fileName);
                            }
                        }
                        catch(IOException)
                        {
                            // Nothing to do
                        }
                    }
                }

                // The rows are removed after the file loop, whether or not each physical file
                // could be deleted.
                MemoTableFile.Delete(
                    _database,
                    fileId);
            }
        }

        /// <summary>
        /// This and the other Count methods return 0 when no database is connected, and otherwise
        /// convert the scalar from the query.
        /// </summary>
        public int CountNotes()
        {
            int result = 0;

            if (_database != null)
            {
                var sql = "select count(Id) from " + MemoTableNote.GetName(_database.DBType);
                result = Convert.ToInt32(_database.ExecuteScalar(sql), CultureInfo.CurrentCulture);
            }

            return result;
        }

        public int CountManualVouchers()
        {
            int result = 0;

            if (_database != null)
            {
                // IsMarked=0 rows are counted as manual vouchers, and IsMarked=1 rows as digital
                // vouchers in the next method.
                var sql = "select count(Id) from " + MemoTableFile.GetName(_database.DBType) + " where IsMarked=0";
                result = Convert.ToInt32(_database.ExecuteScalar(sql), CultureInfo.CurrentCulture);
            }

            return result;
        }

        public int CountDigitalVouchers()
        {
            int result = 0;

            if (_database != null)
            {
                var sql = "select count(Id) from " + MemoTableFile.GetName(_database.DBType) + " where IsMarked=1";
                result = Convert.ToInt32(_database.ExecuteScalar(sql), CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Counts the ids that own more than one attachment row. The inner query groups rows by Id
        /// and keeps the groups with more than one row, and the outer query counts those groups.
        /// For example, ids A with 3 rows, B with 1 and C with 2 give 2.
        /// </summary>
        public int CountMultiVouchers()
        {
            int result = 0;

            if (_database != null)
            {
                var sql = "select count(Daten.Field1) from(select count(\"Id\") as Field1 from " + MemoTableFile.GetName(_database.DBType) + " group by \"Id\" having count(\"Id\") > 1) as Daten";
                result = Convert.ToInt32(_database.ExecuteScalar(sql), CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Reports false when no database is connected; SetLocked and FreeLocked likewise do
        /// nothing then.
        /// </summary>
        public bool IsLocked(string memoId)
        {
            var result = false;

            using (Track.Scopes["MemoDataProvider"].Start("IsLocked()"))
            {
                if (_database != null)
                {
                    result = MemoTableOption.IsLocked(_database, memoId);
                }
            }

            return (result);
        }

        public void SetLocked(string memoId)
        {
            using (Track.Scopes["MemoDataProvider"].Start("SetLocked()"))
            {
                if (_database != null)
                {
                    MemoTableOption.SetLocked(_database, memoId);
                }
            }
        }

        public void FreeLocked(string memoId)
        {
            using (Track.Scopes["MemoDataProvider"].Start("FreeLocked()"))
            {
                if (_database != null)
                {
                    MemoTableOption.FreeLocked(_database, memoId);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The database is disconnected before being disposed, then set to null so that a later
        /// Disconnect call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && _database != null)
                {
                    _database.Disconnect();
                    _database.Dispose();
                    _database = null;
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Throws ObjectDisposedException naming the runtime type once Dispose has run.
        /// </summary>
        protected void CheckIfObjectIsDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().ToString());
            }
        }
    }
}
