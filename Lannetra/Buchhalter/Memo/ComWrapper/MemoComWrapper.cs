using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Lannetra.BuchhalterCommon.Memo.Interfaces;
using Lannetra.BuchhalterCommon.Memo.DataProvider;
using Lannetra.BuchhalterCommon.Memo.UserInterface;

namespace Lannetra.Buchhalter.Memo.ComWrapper
{
  /// <summary>
  /// COM entry point for the accounting program. With ClassInterfaceType.None, COM clients reach it
  /// only through IMemoComWrapper. The Set* values are only stored here and copied into a fresh
  /// MemoUserInterface for every dialog call.
  /// </summary>
  [ComVisible(true)]
  [Guid("CADFD2CB-FAD7-4531-ABAE-A822BF14DDCA")]
  [ClassInterface(ClassInterfaceType.None)]

  public class MemoComWrapper : IMemoComWrapper, IDisposable
  {
    #region Private Members

    /// <summary>
    /// Created with the object and set to null by Dispose. Init recreates it, and most members test
    /// it for null.
    /// </summary>
    MemoDataProvider _dataProvider = new MemoDataProvider();
    
    /// <summary>
    /// Notes and files are cached separately because ExistsNote and ExistsFiles are asked
    /// separately for the same memo id.
    /// </summary>
    MemoCaching _noteCaching = new MemoCaching();
    MemoCaching _fileCaching = new MemoCaching();
    private bool _disposed;

    string _applicationName;

    #endregion

    #region Init Properties

    string _helpFile;
    string _titleText;
    string _buttonShowEditFileText;
    string _buttonNewEditFileText;
    string _buttonDeleteEditFileText;
    string _buttonAbortEditFileText;
    string _emptyMessageForViewer;
    int _digitalVoucherMaxSize;
    string _digitalVoucherType;
    string _digitalVoucherFileTypeFilter;
    bool _handleFilesForAV;
    string _lastPathForAV;
    /// <summary>
    /// Only multi select starts enabled. The other settings stay null, false or zero until set and
    /// are passed to the dialogs that way.
    /// </summary>
    bool _multiSelect = true;

    #endregion
    #region Public Interface

    public bool IsAvailable()
    {
      bool isAvailable = false;
      isAvailable = true;
      return isAvailable;
    }

    /// <summary>
    /// Sets the name of the application.
    /// </summary>
    /// <param name="applicationName"> The application name.</param>
    public void SetApplicationName(string applicationName)
    {
      _applicationName = applicationName;
    }



    /// <summary>
    /// Sets the empty message (if no digital voucher is found) for the voucher card.
    /// </summary>
    /// <param name="text">The text.</param>
    public void SetEmptyMessageForViewer(string text)
    {
      _emptyMessageForViewer = text;

    }

    /// <summary>
    /// Sets the maximum digital voucher size.
    /// </summary>
    /// <param name="size">The size.</param>
    public void SetDigitalVoucherMaxSize(int size)
    {
      _digitalVoucherMaxSize = size;
    }

    /// <summary>
    /// Sets the type of the digital voucher. If the type is set an existing voucher with the type will be replaced.
    /// </summary>
    /// <param name="digitalVoucherType">the type</param>
    public void SetDigitalVoucherType(string digitalVoucherType)
    {
      _digitalVoucherType = digitalVoucherType;

    }

    /// <summary>
    /// Sets the digital voucher file type filter used for file open by user.
    /// Example: "(*.pdf)|*.pdf|All files (*.*)|*.*"
    /// </summary>
    /// <param name="digitalVoucherFileTypeFilter">the filter</param>
    public void SetDigitalVoucherFileTypeFilter(string digitalVoucherFileTypeFilter)
    {
      _digitalVoucherFileTypeFilter = digitalVoucherFileTypeFilter;
    }

    /// <summary>
    /// Sets a value indicating whether the files will be managed for virus scanning.
    /// </summary>
    /// <param name="handleFilesForAV">if set to <c>true</c> the files are handled for av.</param>
    public void SetHandleFilesForAV(bool handleFilesForAV)
    {
      _handleFilesForAV = handleFilesForAV;
    }

    /// <summary>
    /// Sets a value indicating whether multiple files could be selected in file open dialog
    /// </summary>
    /// <param name="multiSelect"> if set to <c>true</c> multi select is used in file open dialog.</param>
    public void SetMultiSelect(bool multiSelect)
    {
      _multiSelect = multiSelect;
    }

    /// <summary>
    /// Sets the last path used for av file handling. This is needed in order to
    /// store the output files to the AV-path.
    /// </summary>
    /// <param name="lastPathForAV">path of the AV folder</param>
    public void SetLastPathForAV(string lastPathForAV)
    {
      _lastPathForAV = lastPathForAV;
    }


    /// <summary>
    /// Sets the path.
    /// </summary>
    /// <param name="pathDatabase">The path database.</param>
    /// <param name="pathTemplate">The path template.</param>
    public void SetPath(string pathDatabase, string pathTemplate)
    {
      // Init runs before connecting so ids cached from a previous database are dropped and the
      // cache is disabled; call UseCaching(true) again after reconnecting.
      Init();
      _dataProvider.Connect(pathDatabase, pathTemplate);
    }


    /// <summary>
    /// Sets the database credentials. Syntax for DSN based connection: "DSN" (e.g. "BUCH"),"user","password",""
    /// DSN free connection: "host=servername;port=5000;secure=false","user","password","databasename"
    /// </summary>
    /// <param name="dsn">The DSN string or connection string.</param>
    /// <param name="user">The user.</param>
    /// <param name="password">The password.</param>
    /// <param name="database">The database name.</param>
    public void SetDatabaseCredentials(string dsn, string user, string password, string database)
    {
      // Same order as SetPath: reset caches, then connect.
      Init();
      _dataProvider.Connect(dsn, user, password, database);
    }

    /// <summary>
    /// Uses its own DataMigration and does not touch this instance's connection or caches.
    /// </summary>
    public bool MigrateDataFromSqLiteToSybase(string sqliteDatabasePath, string sybaseDsn, string sybaseUser, string sybasePassword, string sybaseDatabaseName)
    {
      var dataMigration = new DataMigration();
      return dataMigration.MigrateDataFromSqLiteToSybase(sqliteDatabasePath, sybaseDsn, sybaseUser, sybasePassword, sybaseDatabaseName);
    }

    /// <summary>
    /// Sets the path for the memo storage path.
    /// </summary>
    /// <param name="memoStoragePath">The memo storage path.</param>
    public void SetMemoStoragePath(string memoStoragePath)
    {
      // Init also clears and disables both caches here.
      Init();
      _dataProvider.SetMemoStoragePath(memoStoragePath);
    }


    #region Caching


    /// <summary>
    /// Loads every note id and file id from the current connection at once. While enabled,
    /// ExistsNote and ExistsFile answer from these lists only, so entries written to the database
    /// by other means are not seen until this is called again.
    /// </summary>
    public void UseCaching(bool useCache)
    {
      if (useCache)
      {
        _noteCaching.Load(_dataProvider.IdListNote());
        _fileCaching.Load(_dataProvider.IdListFile());
      }
      else
      {
        _noteCaching.Clear();
        _fileCaching.Clear();
      }

    }
    #endregion


    #region User Interface

    /// <summary>
    /// Sets the help file.
    /// The help file is necessary for file screenshots.
    /// </summary>
    /// <param name="helpFile"> The help file. e.g. "mafcca009.chm"</param>
    public void SetHelpFile(string helpFile)
    {
      _helpFile = helpFile;
    }

    /// <summary>
    /// Sets the title text of the edit and administration window
    /// </summary>
    /// <param name="titleText"> title for windows, e.g. "Memo der Buchung"</param>
    public void SetTitleText(string titleText)
    {
      _titleText = titleText;
    }

    /// <summary>
    /// Sets the text of the "Zeigen" button for handling files.
    /// </summary>
    /// <param name="text"> The text, e.g. "Sc&amp;hließen"</param>
    public void SetButtonShowTextForEditFile(string text)
    {
      _buttonShowEditFileText = text;
    }

    /// <summary>
    /// Sets the text of the "Neu" button for handling files.
    /// </summary>
    /// <param name="text">The text, e.g. "&amp;Neu"</param>
    public void SetButtonNewTextForEditFile(string text)
    {
      _buttonNewEditFileText = text;
    }


    /// <summary>
    /// Sets the text of the "Löschen" button for handling files.
    /// </summary>
    /// <param name="text">The text, e.g. "&amp;Löschen"</param>
    public void SetButtonDeleteTextForEditFile(string text)
    {
      _buttonDeleteEditFileText = text;
    }

    /// <summary>
    /// Sets the text of the "Abbrechen" button for handling files.
    /// </summary>
    /// <param name="text">The text, e.g. "&amp;Abbrechen"</param>
    public void SetButtonAbortTextForEditFile(string text)
    {
      _buttonAbortEditFileText = text;
    }
    #endregion

    /// <summary>
    /// Disconnects this instance.
    /// </summary>
    public void Disconnect()
    {
      // The caches are left as they are, so while enabled, ExistsNote and ExistsFile keep
      // answering after disconnecting.
      if (_dataProvider != null)
      {
        _dataProvider.Disconnect();
      }
    }

    #region Memo Id Helper

    /// <summary>
    /// Creates a new id for a memo template ID.
    /// Syntax: ApplicationName.Guid
    /// </summary>
    /// <returns>a new id for the memo template</returns>
    public string CreateIdTemplate()
    {
      string id = string.Empty;

      // The default is stored, so every later id from this instance also starts with "Memo".
      if (string.IsNullOrEmpty(_applicationName))
      {
        _applicationName = "Memo";
      }
      Guid guid = Guid.NewGuid();
      // GUID digits without hyphens, so application "App" gives "App." followed by 32 hex digits.
      id = string.Format(CultureInfo.CurrentCulture, "{0}.{1}", _applicationName, guid.ToString().Replace("-", ""));

      return id;
    }

    /// <summary>
    /// Creates the id for a booking reference.
    /// Syntax: ApplicationName.Booking.Year.BookingID.BookingIndex
    /// </summary>
    /// <param name="bookingYear">The booking year.</param>
    /// <param name="bookingId">The booking id.</param>
    /// <param name="bookingIndex">Index of the booking.</param>
    /// <returns>the id string for the reference of a booking</returns>
    public string CreateIdBooking(int bookingYear, int bookingId, int bookingIndex)
    {
      string id = string.Empty;

      if (string.IsNullOrEmpty(_applicationName))
      {
        _applicationName = "Memo";
      }
      // "D" without precision adds no padding: application "App", booking 17, index 2 gives
      // "App.Booking.<year>.17.2". A negative number carries the current culture's minus sign.
      id = string.Format(CultureInfo.CurrentCulture, "{0}.{1}.{2:D}.{3:D}.{4:D}", _applicationName, "Booking", bookingYear, bookingId, bookingIndex);

      return id;
    }

    #endregion



    #region Memo Handling

    /// <summary>
    /// Determines whether Note for the specified memo id exists.
    /// </summary>
    /// <param name="noteId">The memo id.</param>
    /// <returns>
    /// 	<c>true</c> if note with specified memo id exists; otherwise, <c>false</c>.
    /// </returns>
    public bool ExistsNote(string noteId)
    {
      bool exists = false;

      // With the cache enabled the data layer is not asked at all, so a stale cache decides the
      // answer.
      if (_noteCaching.IsEnabled())
      {
        exists = _noteCaching.Exists(noteId);
      }
      else if (_dataProvider != null)
      {
        exists = _dataProvider.ExistsNote(noteId);
      }

      return exists;
    }

    /// <summary>
    /// Determines whether Files for the specified memo id exists.
    /// </summary>
    /// <param name="fileId">The memo id.</param>
    /// <returns>
    /// 	<c>true</c> if files with specified memo id exists; otherwise, <c>false</c>.
    /// </returns>
    public bool ExistsFile(string fileId)
    {
      bool exists = false;

      // Same rule as ExistsNote, for files.
      if (_fileCaching.IsEnabled())
      {
        exists = _fileCaching.Exists(fileId);
      }
      else if (_dataProvider != null)
      {
        exists = _dataProvider.ExistsFiles(fileId);
      }
      return exists;
    }

    /// <summary>
    /// Moves the memo from one id to the other.
    /// </summary>
    /// <param name="memoIdOld">The memo id old.</param>
    /// <param name="memoIdNew">The memo id new.</param>
    public void Move(string memoIdOld, string memoIdNew)
    {
      if (_dataProvider != null)
      {
        _dataProvider.Move(memoIdOld, memoIdNew);
      }

      // update caching
      if (_noteCaching.IsEnabled())
      {
        if (_dataProvider.ExistsNote(memoIdNew))
        {
          _noteCaching.Move(memoIdOld, memoIdNew);
        }
      }
      if (_fileCaching.IsEnabled())
      {
        if (_dataProvider.ExistsFiles(memoIdNew))
        {
          _fileCaching.Move(memoIdOld, memoIdNew);
        }
      }
    }

    /// <summary>
    /// Adds the id only after the data layer confirms it exists. It never removes ids, and Add
    /// ignores ids already cached.
    /// </summary>
    void StoreToCaching(string memoId)
    {
      // update caching
      if (_noteCaching.IsEnabled())
      {
        if (_dataProvider.ExistsNote(memoId))
        {
          _noteCaching.Add(memoId);
        }
      }
      if (_fileCaching.IsEnabled())
      {
        if (_dataProvider.ExistsFiles(memoId))
        {
          _fileCaching.Add(memoId);
        }
      }
    }

    /// <summary>
    /// Copies the memo from one id to the other.
    /// </summary>
    /// <param name="memoIdOld">The memo id old.</param>
    /// <param name="memoIdNew">The memo id new.</param>
    public void Copy(string memoIdOld, string memoIdNew)
    {

      if (_dataProvider == null)
        return;

      else
      {
        // After the copy both ids are rechecked against the data layer.
        _dataProvider.Copy(memoIdOld, memoIdNew);
        // update caching
        StoreToCaching(memoIdOld);
        StoreToCaching(memoIdNew);
      }
    }

    /// <summary>
    /// Deletes the memos (note and files) for the specified memo id.
    /// </summary>
    /// <param name="memoId">The memo id.</param>
    public void Delete(string memoId)
    {
      if (_dataProvider != null)
      {
        _dataProvider.DeleteNote(memoId);
        _dataProvider.DeleteFiles(memoId);

        // update caching
        _noteCaching.Delete(memoId);
        _fileCaching.Delete(memoId);
      }
    }

    /// <summary>
    /// Restores the files of the specified memo ID to the target folder.
    /// </summary>
    /// <param name="fileId">The memo ID.</param>
    /// <param name="folder">The folder.</param>
    /// <returns></returns>
    public bool RestoreFilesToFolder(string fileId, string folder)
    {
      IList<FileData> filesData = _dataProvider.GetFileData(fileId);
      string storageFolder = _dataProvider.GetMemoStoragePath();

      // An empty or whitespace folder returns false before anything is copied.
      if (string.IsNullOrWhiteSpace(folder))
        return false;

      if (!Directory.Exists(folder))
        Directory.CreateDirectory(folder);

      // Files with no stored copy in the storage folder are skipped without error, and the method
      // still returns true.
      foreach (var fileData in filesData)
      {
        // Only the file name of the original link is kept. Its directory is dropped and the copy
        // lands directly in the target folder.
        string fileName = Path.GetFileName(fileData.OriginalLink);
        if (fileName != null)
        {
          string memoFile = Path.Combine(storageFolder, fileData.SourceLink);
          if (File.Exists(memoFile))
          {
            string copyFile = Path.Combine(folder, fileName);
            // An existing file of that name is never overwritten; a numbered name such as "a
            // (2).pdf" is used instead.
            copyFile = GetUniqueFilePath(copyFile);
            try
            {
              File.Copy(memoFile, copyFile);
            }
            catch (IOException) //File already exists
            {
              // File.Copy never overwrites. Any IOException, such as a file created between the
              // name check and the copy, ends the loop with false, and files copied before that
              // stay in the folder.
              return false;
            }
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Gets the note info.
    /// The note is returned as string.
    /// </summary>
    /// <param name="noteId">The note id.</param>
    /// <returns>the content of the note</returns>
    public string GetNoteInfo(string noteId)
    {
      string info = string.Empty;

      // Existence is checked first, possibly from the cache, and an unknown id yields an empty
      // string without reading the note.
      if(_dataProvider != null && ExistsNote(noteId))
      {
        info = _dataProvider.GetNoteData(noteId).Content;
      }

      return info;
    }

    /// <summary>
    /// Gets the file info.
    /// The information is returned as source links split by '|'.
    /// </summary>
    /// <param name="fileId">The file id.</param>
    /// <returns>string with source links, split by '|'</returns>
    public string GetFileInfo(string fileId)
    {
      string info = string.Empty;

      if(_dataProvider != null && ExistsFile(fileId))
      {
        IList<FileData> fileData = _dataProvider.GetFileData(fileId);
        foreach (var fileDate in fileData)
        {
          // The separator goes only between entries: two files give
          // "<storage>\a.pdf|<storage>\b.pdf", and no files give an empty string.
          if (!string.IsNullOrEmpty(info))
          {
            info += '|';
          }
          info += Path.Combine(_dataProvider.GetMemoStoragePath(), fileDate.SourceLink);
        }
      }
      return info;
    }

    /// <summary>
    /// Gets the first file info.
    /// </summary>
    /// <param name="fileId">The file id.</param>
    /// <returns>the source link of the first file in the memo</returns>
    public string GetFirstFileInfo(string fileId)
    {
      // Returns the data layer's value unchanged, without the storage path that GetFileInfo puts
      // in front.
      if (_dataProvider != null && ExistsFile(fileId))
      {
        return _dataProvider.GetFirstFileInfo(fileId);
      }
      return string.Empty;
    }
    /// <summary>
    /// Edits the note with the specified id.
    /// </summary>
    /// <param name="noteId">The note id.</param>
    /// <returns>true if memo contains note</returns>
    public bool EditNote(string noteId)
    {
      bool changed = false;
      if (_dataProvider != null)
      {
        MemoUserInterface ui = new MemoUserInterface();

        // set the user interface properties
        ui.SetHelpFile(_helpFile);
        ui.SetButtonShowTextForEditFile(_buttonShowEditFileText);
        ui.SetButtonNewTextForEditFile(_buttonNewEditFileText);
        ui.SetButtonDeleteTextForEditFile(_buttonDeleteEditFileText);
        ui.SetButtonAbortTextForEditFile(_buttonAbortEditFileText);
        ui.SetEmptyMessageForViewer(_emptyMessageForViewer);

        // set voucher card properties
        ui.SetDigitalVoucherMaxSize(_digitalVoucherMaxSize);
        ui.SetDigitalVoucherType(_digitalVoucherType);
        ui.SetDigitalVoucherFileTypeFilter(_digitalVoucherFileTypeFilter);

        // set properties for AV-handling
        ui.SetHandleFilesForAV(_handleFilesForAV);
        ui.SetMultiSelect(_multiSelect);
        ui.SetLastPathForAV(_lastPathForAV);

        // The dialog may create or remove the note, so the cache is resynced from the data layer
        // whatever the dialog returns.
        changed = ui.EditNote(_dataProvider, _titleText, noteId);

        // update caching
        if (_noteCaching.IsEnabled())
        {
          if (_dataProvider.ExistsNote(noteId))
          {
            _noteCaching.Add(noteId);
          }
          else
          {
            _noteCaching.Delete(noteId);
          }
        }
      }

      return changed;
    }

    /// <summary>
    /// Edits the files with the specified id.
    /// </summary>
    /// <param name="fileId">The file id.</param>
    /// <returns>true if memo file changed</returns>
    public bool EditFile(string fileId)
    {
      bool changed = false;

      if (_dataProvider != null)
      {
        MemoUserInterface ui = new MemoUserInterface();

        // set the user interface properties
        ui.SetHelpFile(_helpFile);
        ui.SetButtonShowTextForEditFile(_buttonShowEditFileText);
        ui.SetButtonNewTextForEditFile(_buttonNewEditFileText);
        ui.SetButtonDeleteTextForEditFile(_buttonDeleteEditFileText);
        ui.SetButtonAbortTextForEditFile(_buttonAbortEditFileText);
        ui.SetEmptyMessageForViewer(_emptyMessageForViewer);

        // set voucher card properties
        ui.SetDigitalVoucherMaxSize(_digitalVoucherMaxSize);
        ui.SetDigitalVoucherType(_digitalVoucherType);
        ui.SetDigitalVoucherFileTypeFilter(_digitalVoucherFileTypeFilter);

        // set properties for AV-handling
        ui.SetHandleFilesForAV(_handleFilesForAV);
        ui.SetMultiSelect(_multiSelect);
        ui.SetLastPathForAV(_lastPathForAV);
        // This method always allows deleting and inserting; EditFileAccess takes both flags from
        // the caller.
        bool enableDelete = true;
        bool enableInsert = true;

        changed = ui.EditFile(_dataProvider, _titleText, fileId, enableDelete, enableInsert);

        // update caching
        if (_fileCaching.IsEnabled())
        {
          // Same resync as after EditNote: the dialog may have added or removed the last file.
          if (_dataProvider.ExistsFiles(fileId))
          {
            _fileCaching.Add(fileId);
          }
          else
          {
            _fileCaching.Delete(fileId);
          }
        }
      }

      return changed;
    }

    /// <summary>
    /// Edits the files with the specified id using readonly properties.
    /// </summary>
    /// <param name="fileId">The file id.</param>
    /// <param name="enableDelete">if set to <c>true</c> the files could be deleted.</param>
    /// <param name="enableInsert">if set to <c>true</c> the files could be inserted.</param>
    /// <returns></returns>
    public bool EditFileAccess(string fileId, bool enableDelete, bool enableInsert)
    {
      bool changed = false;

      if (_dataProvider != null)
      {
        MemoUserInterface ui = new MemoUserInterface();

        // set the user interface properties
        ui.SetHelpFile(_helpFile);
        ui.SetButtonShowTextForEditFile(_buttonShowEditFileText);
        ui.SetButtonNewTextForEditFile(_buttonNewEditFileText);
        ui.SetButtonDeleteTextForEditFile(_buttonDeleteEditFileText);
        ui.SetButtonAbortTextForEditFile(_buttonAbortEditFileText);
        ui.SetEmptyMessageForViewer(_emptyMessageForViewer);

        // set voucher card properties
        ui.SetDigitalVoucherMaxSize(_digitalVoucherMaxSize);
        ui.SetDigitalVoucherType(_digitalVoucherType);
        ui.SetDigitalVoucherFileTypeFilter(_digitalVoucherFileTypeFilter);

        // set properties for AV-handling
        ui.SetHandleFilesForAV(_handleFilesForAV);
        ui.SetMultiSelect(_multiSelect);
        ui.SetLastPathForAV(_lastPathForAV);

        changed = ui.EditFile(_dataProvider, _titleText, fileId, enableDelete, enableInsert);

        // update cache
        if (_fileCaching.IsEnabled())
        {
          // Same resync as in EditFile.
          if (_dataProvider.ExistsFiles(fileId))
          {
            _fileCaching.Add(fileId);
          }
          else
          {
            _fileCaching.Delete(fileId);
          }
        }
      }

      return changed;
    }

    /// <summary>
    /// Adds a file to the memo.
    /// </summary>
    /// <param name="fileId">The file id.</param>
    /// <param name="fileName">Name of the file.</param>
    /// <returns>true if the file changed</returns>
    public bool AddFile(string fileId, string fileName)
    {
      bool changed = false;

      if (_dataProvider != null)
      {
        // A null or empty file name returns false without opening anything.
        if (!string.IsNullOrEmpty(fileName))
        {
          MemoUserInterface ui = new MemoUserInterface();

          // set the user interface properties
          ui.SetButtonShowTextForEditFile(_buttonShowEditFileText);
          ui.SetButtonNewTextForEditFile(_buttonNewEditFileText);
          ui.SetButtonDeleteTextForEditFile(_buttonDeleteEditFileText);
          ui.SetButtonAbortTextForEditFile(_buttonAbortEditFileText);
          ui.SetEmptyMessageForViewer(_emptyMessageForViewer);

          // set voucher card properties
          ui.SetDigitalVoucherMaxSize(_digitalVoucherMaxSize);
          ui.SetDigitalVoucherType(_digitalVoucherType);
          ui.SetDigitalVoucherFileTypeFilter(_digitalVoucherFileTypeFilter);

          // set properties for AV-handling
          ui.SetHandleFilesForAV(_handleFilesForAV);
          ui.SetMultiSelect(_multiSelect);
          ui.SetLastPathForAV(_lastPathForAV);
          changed = ui.AddFile(_dataProvider, fileId, fileName, true);

          // update cache
          if (_fileCaching.IsEnabled())
          {
            _fileCaching.Add(fileId);
          }
        }
      }

      return changed;
    }

    /// <summary>
    /// Opens the administration window.
    /// </summary>
    public void Administration()
    {
      if (_dataProvider != null)
      {
        MemoUserInterface ui = new MemoUserInterface();

        // set the user interface properties
        ui.SetButtonShowTextForEditFile(_buttonShowEditFileText);
        ui.SetButtonNewTextForEditFile(_buttonNewEditFileText);
        ui.SetButtonDeleteTextForEditFile(_buttonDeleteEditFileText);
        ui.SetButtonAbortTextForEditFile(_buttonAbortEditFileText);
        ui.SetEmptyMessageForViewer(_emptyMessageForViewer);

        // set voucher card properties
        ui.SetDigitalVoucherMaxSize(_digitalVoucherMaxSize);
        ui.SetDigitalVoucherType(_digitalVoucherType);
        ui.SetDigitalVoucherFileTypeFilter(_digitalVoucherFileTypeFilter);

        // set properties for AV-handling
        ui.SetHandleFilesForAV(_handleFilesForAV);
        ui.SetMultiSelect(_multiSelect);
        ui.SetLastPathForAV(_lastPathForAV);

        ui.SetHelpFile(_helpFile);
        ui.Administration(_dataProvider, _titleText);
      }
    }
    #endregion

    #region Info

    /// <summary>
    /// Counts the notes information where filename but no filedata is existing. 
    /// Filelinks to AV files won't be counted
    /// </summary>
    /// <returns>the number of notes</returns>
    public int CountNotes()
    {
      int numberOfNotes = 0;
      if (_dataProvider != null)
      {
        numberOfNotes = _dataProvider.CountNotes();
      }
      return numberOfNotes;
    }

    /// <summary>
    /// Counts the manual vouchers information where no filedata exists. 
    /// Filelinks to AV files will be counted. If noteId exists, it will be counted as  manual voucher
    /// </summary>
    /// <returns>the number of manual memo entries</returns>
    public int CountManualVouchers()
    {
      int numberOfManualVouchers = 0;
      if (_dataProvider != null)
      {
        numberOfManualVouchers = _dataProvider.CountManualVouchers();
      }
      return numberOfManualVouchers;
    }

    /// <summary>
    /// Counts the digital vouchers information in files. 
    /// If at least one file (except a .url file) with information exists, it will be counted as digital voucher. 
    /// </summary>
    /// <returns>the number of digital voucher</returns>
    public int CountDigitalVouchers()
    {
      int numberOfDigtialVouchers = 0;
      if (_dataProvider != null)
      {
        numberOfDigtialVouchers = _dataProvider.CountDigitalVouchers();
      }

      return numberOfDigtialVouchers;
    }

    /// <summary>
    /// Counts the multi vouchers information. 
    /// If noteId exists and at least one file with information exists, it will be counted as multi voucher
    /// </summary>
    /// <returns>the number of multi voucher</returns>
    public int CountMultiVouchers()
    {
      int numberOfMultiVouchers = 0;
      if (_dataProvider != null)
      {
        numberOfMultiVouchers = _dataProvider.CountMultiVouchers();
      }
      return numberOfMultiVouchers;
    }

    #endregion

    /// <summary>
    /// Recreates the provider and caches if Dispose had released them, then clears and disables
    /// both caches.
    /// </summary>
    private void Init()
    {
      if (_dataProvider == null)
      {
        _dataProvider = new MemoDataProvider();
      }

      if (_noteCaching == null)
      {
        _noteCaching = new MemoCaching();
      }
      _noteCaching.Clear();

      if (_fileCaching == null)
      {
        _fileCaching = new MemoCaching();
      }
      _fileCaching.Clear();
      
    }
    #endregion

    //Internal Methods
    static string GetUniqueFilePath(string fileName)
    {
      // Returns the name unchanged when it is free. Otherwise it counts up from 2, or from one
      // above an existing "(n)" suffix. If "a.pdf" is taken it gives "a (2).pdf"; if "a (3).pdf"
      // is taken it gives "a (4).pdf" or the next free number after it.
      if (File.Exists(fileName))
      {
        var directoryName = Path.GetDirectoryName(fileName);
        var fileNameWithoutextension = Path.GetFileNameWithoutExtension(fileName);
        string extension = Path.GetExtension(fileName);
        int n = 1;

        // Matched against the full path, so group 1 keeps the directory, and Path.Combine then
        // returns that rooted part unchanged. Names whose extension is not made of word
        // characters, or that have none, do not match and count from 2.
        var m = Regex.Match(fileName, @"(.+) \((\d+)\)\.\w+");
        if (m.Success)
        {
          fileNameWithoutextension = m.Groups[1].Value;
          // A digit run beyond the int range throws OverflowException here.
          n = int.Parse(m.Groups[2].Value, CultureInfo.CurrentCulture);
        }

        do
        {
          n++;
          fileName = Path.Combine(directoryName, string.Format(CultureInfo.CurrentCulture, "{0} ({1}){2}", fileNameWithoutextension, n, extension));
        }
        while (File.Exists(fileName));
      }

      return fileName;
    }

    #region IDisposable-Members
    public void Dispose()
    {
      Dispose(true);
      // Suppress finalization.
      GC.SuppressFinalize(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
    protected virtual void Dispose(bool disposing)
    {
      // Check to see if Dispose has already been called.
      if (!_disposed)
      {
        // Release all managed resources.
        if (disposing)
        {
          // Disconnect runs while the provider is still usable. The fields are then set to null,
          // which Init checks to recreate them.
          if (_dataProvider != null)
          {
            Disconnect();
            _dataProvider.Dispose();
            _dataProvider = null;
          }
          if (_noteCaching != null)
          {
            _noteCaching.Dispose();
            _noteCaching = null;
          }
          if (_fileCaching != null)
          {
            _fileCaching.Dispose();
            _fileCaching = null;
          }
        }

        // Set disposed to true.
        _disposed = true;
      }
    }

    protected void CheckIfObjectIsDisposed()
    {
      // Check to see if Dispose has already been called.
      if (_disposed)
      {
        throw new ObjectDisposedException(GetType().ToString());
      }
    }
    #endregion
  }
}
