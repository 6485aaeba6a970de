/*
 * Declares the contract through which COM clients configure memo handling (dialog texts, voucher
 * limits, paths, database credentials, caching) and then check, copy, move, delete, edit and count
 * notes and files addressed by string ids. Being dual, it can be bound early through its vtable or
 * late through IDispatch, and its fixed Guid is how clients find it.
 */
using System.Runtime.InteropServices;

namespace Lannetra.Buchhalter.Memo.ComWrapper
{
    /// <summary>
    /// Memo - Aktionen (COM-Objekt)
    /// The COM object provides some methods for actions on memos.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("620A2BBE-7C12-456A-A963-2BC92950B48A")]
    public interface IMemoComWrapper
    {
        /// <summary>
        /// The vtable of a dual interface follows declaration order, so inserting or reordering
        /// members breaks early-bound clients that are already compiled. bool results reach COM
        /// callers as VARIANT_BOOL.
        /// </summary>
        bool IsAvailable();

        void SetApplicationName(string applicationName);

        void SetHelpFile(string helpFile);

        void SetTitleText(string titleText);

        void SetButtonShowTextForEditFile(string text);

        void SetButtonNewTextForEditFile(string text);

        void SetButtonDeleteTextForEditFile(string text);

        void SetButtonAbortTextForEditFile(string text);

        void SetEmptyMessageForViewer(string text);

        void SetDigitalVoucherMaxSize(int size);

        void SetDigitalVoucherType(string digitalVoucherType);

        void SetDigitalVoucherFileTypeFilter(string digitalVoucherFileTypeFilter);

        void SetHandleFilesForAV(bool handleFilesForAV);

        void SetMultiSelect(bool multiSelect);

        void SetLastPathForAV(string lastPathForAV);

        void SetPath(string pathDatabase, string pathTemplate);

        /// <summary>
        /// Strings such as these credentials are marshalled to and from COM as BSTR by default.
        /// </summary>
        void SetDatabaseCredentials(string dsn, string user, string password, string database);

        bool MigrateDataFromSqLiteToSybase(string sqliteDatabasePath, string sybaseDsn, string sybaseUser, string sybasePassword, string sybaseDatabaseName);

        void SetMemoStoragePath(string memoStoragePath);

        void UseCaching(bool useCache);

        void Disconnect();

        string CreateIdTemplate();

        string CreateIdBooking(int bookingYear, int bookingId, int bookingIndex);

        bool ExistsNote(string noteId);

        bool ExistsFile(string fileId);

        void Move(string memoIdOld, string memoIdNew);

        void Copy(string memoIdOld, string memoIdNew);

        void Delete(string memoId);

        bool RestoreFilesToFolder(string fileId, string folder);

        string GetNoteInfo(string noteId);

        bool EditNote(string noteId);

        string GetFileInfo(string fileId);

        string GetFirstFileInfo(string fileId);

        bool EditFile(string fileId);

        bool EditFileAccess(string fileId, bool enableDelete, bool enableInsert);

        bool AddFile(string fileId, string fileName);
        
        void Administration();

        /// <summary>
        /// Each count returns a 32-bit int, seen by COM clients as a four-byte integer.
        /// </summary>
        int CountNotes();

        int CountManualVouchers();

        int CountDigitalVouchers();

        int CountMultiVouchers();
    }
}
