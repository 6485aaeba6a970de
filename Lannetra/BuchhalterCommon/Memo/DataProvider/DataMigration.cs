/*
 * Copies memo notes and file records from a local SQLite store into the ODBC-connected database,
 * then deletes the SQLite file. MigrateDataFromSqLiteToSybase first brings the source schema up to
 * date, then runs MigrateNotes and MigrateFiles. Each of these reads every id from one source
 * table, rewrites the id and stores the row in the same table of the target. Both connections are
 * closed before the file is deleted.
 */
namespace Lannetra.BuchhalterCommon.Memo.DataProvider {
    using System.IO;

    using Lannetra.BuchhalterCommon.Memo.Interfaces;

    public class DataMigration {
        private const string DataBaseName = "MemoStorage.dbs";

        /// <summary>
        /// Does nothing unless MemoStorage.dbs exists in the given folder, and returns true either
        /// way, so the result does not show whether a migration ran.
        /// </summary>
        public bool MigrateDataFromSqLiteToSybase(string sqliteDatabasePath, string sybaseDsn, string sybaseUser, string sybasePassword, string sybaseDatabaseName) {
            string completePath = Path.Combine(sqliteDatabasePath, DataBaseName);

            if (File.Exists(completePath)) {
                var sqliteDatabase = new MemoDatabase(sqliteDatabasePath, "");
                var sybaseDatabase = new SybaseMemoDatabase(sybaseDsn, sybaseUser, sybasePassword, sybaseDatabaseName);
                
                // Apply pending sqlite updates before migrating
                SQLiteUpdates.Update(sqliteDatabase);
                // SQLiteUpdates.Update runs first so that the source has the current note and file
                // table layout that MemoTableNote and MemoTableFile read.
                MigrateNotes(sqliteDatabase, sybaseDatabase);
                MigrateFiles(sqliteDatabase, sybaseDatabase);

                sqliteDatabase.Disconnect();
                sybaseDatabase.Disconnect();

                // The path is taken from the database object, not from completePath, and the file
                // is deleted only after both Disconnect calls.
                DeleteSqliteDatabase(sqliteDatabase.PathNameDatabase);

                sqliteDatabase.Dispose();
                sybaseDatabase.Dispose();

                return true;
            }
            
            return true;
        }

        private static void DeleteSqliteDatabase(string sqlitePathNameDatabase) {
            if (File.Exists(sqlitePathNameDatabase)) {
                File.Delete(sqlitePathNameDatabase);
            }
        }

        private static void MigrateNotes(IMemoDatabase fromDatabase, IMemoDatabase toDatabase) {
            var notesIdList = MemoTableNote.GetIdList(fromDatabase);
            foreach (var id in notesIdList) {
                var memoData = MemoTableNote.GetData(fromDatabase, id);
                // Every occurrence is replaced, not only a prefix; for example "BuchhalterStd_7"
                // becomes "Memo_7".
                var memoID = id.Replace("BuchhalterStd", "Memo");
                MemoTableNote.SetData(toDatabase, memoID, memoData);
            }
        }

        private static void MigrateFiles(IMemoDatabase fromDatabase, IMemoDatabase toDatabase) {
            var filesIdList = MemoTableFile.GetIdList(fromDatabase);
            foreach (var id in filesIdList) {
                var filesData = MemoTableFile.GetData(fromDatabase, id);
                foreach (var file in filesData) {
                    // Keeps only the file name of each link, so C:\Docs\a.pdf becomes a.pdf before
                    // the record is written to the target.
                    file.OriginalLink = Path.GetFileName(file.OriginalLink);
                }
                var memoID = id.Replace("BuchhalterStd", "Memo");
                MemoTableFile.SetData(toDatabase, memoID, filesData);
            }
        }
    }
}
