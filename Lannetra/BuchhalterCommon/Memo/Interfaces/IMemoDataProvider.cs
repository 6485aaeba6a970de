// LANNETRA-INDEX-FILTERTYPE: General
// LANNETRA-INDEX-FILTERKEY: IMemoDataProvider
// LANNETRA-INDEX-FILTERTYPE: Interface
// LANNETRA-INDEX-FILTERKEY: IMemoDataProvider

using System.Collections.Generic;

namespace Lannetra.BuchhalterCommon.Memo.Interfaces
{
	/// <summary>
	/// This interface is used by the both partners: The caller (usually a WPF-based class library)
	/// and the Lannetra.BuchhaIUI.Memo.Data.MemoDataProvider.<br/> 
	/// Anyway the internal application logic for structure management
	/// must be implemented in the caller, because we do not want
	/// to assign the MemoDataProvider with any other libraries besides
	/// those used for the database access.
	/// </summary>
	public interface IMemoDataProvider
	{
		/// <summary>
		/// Set the application connection to the database
		/// </summary>
		/// <param name="dsn">Datasource name, the registered data source (ODBC)</param>
		/// <param name="user">Database login</param>
		/// <param name="password">Database password</param>
		/// <param name="database">logical database name (OraDb_LannetraBCtest) ODBC-entry</param>        
		void Connect(string dsn, string user, string password, string database);
        /// <summary>
        /// Set the application connection to the database
        /// </summary>
        /// <param name="pathDatabase">Path to database file (\DB\Data\Buchhalter.mdb or Buchhalter.Oracle)</param>
        /// <param name="pathTemplate">use not Database Template Path (\Dbt\Buchhalter.dbt)</param>
        void Connect(string pathDatabase, string pathTemplate);
        /// <summary>
        /// set a new memo storage path
        /// </summary>
        /// <param name="memoStoragePath">absolute path f.e. F:\update\lohn\bin\Lannetra.Update.exe</param>
		void SetMemoStoragePath(string memoStoragePath);
		/// <summary>
		/// database off
		/// </summary>
		void Disconnect();
		/// <summary>
		/// returns memo storage path
		/// </summary>
		/// <returns><seealso cref="SetMemoStoragePath(string) "/></returns>
		string GetMemoStoragePath();
		/// <summary>
		/// Check if memo id already exists
		/// </summary>
		/// <param name="noteId">identifier of the memo</param>
		/// <returns>true if already exists</returns>
		bool ExistsNote(string noteId);
		/// <summary>
		/// Check if memo id with attached files already exists
		/// </summary>
		/// <param name="fileId">identifier of the memo</param>
		/// <returns>true if already exists</returns>
		bool ExistsFiles(string fileId);
		/// <summary>
		/// store modified note in database
		/// </summary>
		/// <param name="noteId">Memo identifier</param>
		/// <param name="noteData">value object</param>
		/// <returns>true if okay</returns>
		bool SetNoteData(string noteId, NoteData noteData);
		/// <summary>
		/// get actual memo note in database
		/// </summary>
		/// <param name="noteId">Memo identifier</param>
		/// <returns>the note, if memo not exists, will return empty string</returns>
		NoteData GetNoteData(string noteId);
		/// <summary>
		/// store modified file list in database
		/// </summary>
		/// <param name="fileId">Memo identifier</param>
		/// <param name="fileDataList">the file data to store</param>
		bool SetFileData(string fileId, IList<FileData> fileDataList);
		/// <summary>
		/// get filename list from database
		/// </summary>
		/// <param name="fileId">Memo identifier</param>
		/// <returns>a list of file data with linkname, source and destination acessable attributes</returns>
		IList<FileData> GetFileData(string fileId);
		/// <summary>
		/// get note ids
		/// </summary>
		/// <returns>the ids for all notes in database, if no note in db need return empty list</returns>
		IList<string> IdListNote();
		/// <summary>
		/// get files ids
		/// </summary>
		/// <returns>the ids for all file-associated notes in database, if no note in db need return empty list</returns>
		IList<string> IdListFile();
		/// <summary>
		/// change note id from old to new
		/// </summary>
		/// <param name="memoIdOld">old id</param>
		/// <param name="memoIdNew">new id</param>
		void Move(string memoIdOld, string memoIdNew);
		/// <summary>
		/// copy note from old to new
		/// </summary>
		/// <param name="memoIdOld">old id</param>
		/// <param name="memoIdNew">new id</param>
		void Copy(string memoIdOld, string memoIdNew);
		/// <summary>
		/// Remove note
		/// </summary>
		/// <param name="noteId">id, not null</param>
		void DeleteNote(string noteId);
		/// <summary>
		/// Remove note, linkname and files
		/// </summary>
		/// <param name="fileId">id, not null</param>
		void DeleteFiles(string fileId);
		/// <summary>
		/// Has been the note changed (edited)
		/// </summary>
		/// <param name="memoId">id, not null</param>
		/// <returns>True when locked, usually after 15 seconds</returns>
		bool IsLocked(string memoId);
		/// <summary>
		/// Has been the note changed (edited)
		/// </summary>
		/// <param name="memoId">id, not null</param>
		void SetLocked(string memoId);
		/// <summary>
		/// Counterpart to SetLocked: releases the lock held for the same memo id, after which
		/// IsLocked can report false for it again. Pair each SetLocked with a FreeLocked for the
		/// same id once editing ends. Otherwise other callers keep seeing the memo as locked until
		/// any time-based expiry that IsLocked may apply. Nothing is returned, so callers cannot
		/// tell whether a lock was actually held.
		/// </summary>
		void FreeLocked(string memoId);
	}
}
