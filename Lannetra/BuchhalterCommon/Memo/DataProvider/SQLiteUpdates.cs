namespace Lannetra.BuchhalterCommon.Memo.DataProvider {
    /// <summary>
    /// Brings a local memo store from the legacy MEMOSTORAGE layout up to schema version 2, one
    /// step per version.
    /// </summary>
    public static class SQLiteUpdates {
        /// <summary>
        /// Version 1 creates the option, note and file tables and copies the legacy MEMOSTORAGE
        /// rows into the note table.
        /// </summary>
        private static void UpdateVersion1(IMemoDatabase database) {
            //--- Create actual tables
            MemoTableOption.TableCreate(database);
            MemoTableNote.TableCreate(database);
            
            string cmd = @"insert into " + MemoTableNote.GetName(database.DBType);
            cmd += @" select memoId,memoData,modified from MEMOSTORAGE";
            database.ExecuteNonQuery(cmd);
            
            MemoTableFile.TableCreate(database);
        }

        /// <summary>
        /// Rebuilds each table by renaming it, creating the current one, copying rows and dropping
        /// the copy, since SQLite cannot alter existing columns in place.
        /// </summary>
        private static void UpdateVersion2(IMemoDatabase database) {
            string cmd;
            //--- Rename NOTE table to fit SQL requirment. Only leading _ are permitted in sql table names
            //--- Drop temporary table NOTEOLD
            string oldTablePostfix = "OLD";
            // A leftover copy from an interrupted earlier run still holds the rows, so the partly
            // built table is dropped instead and the rename below is skipped.
            if (database.TableExists(MemoTableNote.GetName(database.DBType) + oldTablePostfix)) {
                cmd = "drop table if exists " + MemoTableNote.GetName(database.DBType);
                database.ExecuteNonQuery(cmd);
            } else {
                //--- rename NOTE table to NOTEOLD
                cmd = @"alter table " + MemoTableNote.GetName(database.DBType) + @" rename to " + MemoTableNote.GetName(database.DBType) + oldTablePostfix;
                database.ExecuteNonQuery(cmd);
            }

            //--- Create actual table MEMO_NOTE
            MemoTableNote.TableCreate(database);

            //--- Copy data from NOTEOLD to MEMO_NOTE
            cmd = @"insert into " + MemoTableNote.GetName(database.DBType) + @"(Id, Content, modified) ";
            cmd += @"select id, Content, modified from " + MemoTableNote.GetName(database.DBType) + oldTablePostfix;
            database.ExecuteNonQuery(cmd);

            //--- Drop temporary table NOTEOLD
            cmd = "drop table if exists " + MemoTableNote.GetName(database.DBType) + oldTablePostfix;
            database.ExecuteNonQuery(cmd);

            //--- A leftover FILEOLD holds the rows, as with NOTEOLD above
            if (database.TableExists(MemoTableFile.GetName(database.DBType) + oldTablePostfix)) {
                cmd = "drop table if exists " + MemoTableFile.GetName(database.DBType);
                database.ExecuteNonQuery(cmd);
            } else {
                //--- rename FILE table to FILEOLD
                cmd = @"alter table " + MemoTableFile.GetName(database.DBType) + @" rename to " + MemoTableFile.GetName(database.DBType) + oldTablePostfix;
                database.ExecuteNonQuery(cmd);
            }

            //--- Create actual table MEMO_FILE
            MemoTableFile.TableCreate(database);

            //--- Copy data from FILEOLD to MEMO_FILE
            cmd = @"insert into " + MemoTableFile.GetName(database.DBType) + @"(Id, Content, SourceLink, OriginalLink, IsMarked, modified) ";
            // IsMarked did not exist before, so every copied attachment starts unmarked.
            cmd += @"select Id, Content, SourceLink, OriginalLink, 0, modified from " + MemoTableFile.GetName(database.DBType) + oldTablePostfix;
            database.ExecuteNonQuery(cmd);

            //--- Drop temporary table FILEOLD
            cmd = "drop table if exists " + MemoTableFile.GetName(database.DBType) + oldTablePostfix;
            database.ExecuteNonQuery(cmd);

            //--- Drop old tables
            cmd = "drop table if exists MEMONOTE";
            database.ExecuteNonQuery(cmd);
            cmd = "drop table if exists MEMOFILES";
            database.ExecuteNonQuery(cmd);
            cmd = "drop table if exists MEMOSTORAGE";
            database.ExecuteNonQuery(cmd);
        }

        private static void WriteUpdateVersion(string version, IMemoDatabase database) {
            var optionData = new Interfaces.OptionData();
            optionData.Content = version;
            MemoTableOption.Set(database, "Version", optionData);
        }

        /// <summary>
        /// Steps run in order, so a store without an option table passes through version 1 and then
        /// version 2 in one call.
        /// </summary>
        public static bool Update(IMemoDatabase database) {
            bool isSomethingMigrated = false;

            if (database == null) {
                return false;
            }

            //--- Check table version  
            if (!database.TableExists(MemoTableOption.GetName())) {
                UpdateVersion1(database);
                WriteUpdateVersion("1", database);
                isSomethingMigrated = true;
            }

            //--- Check table version
            if (MemoTableOption.Get(database, "Version").Content == "1") {
                UpdateVersion2(database);
                WriteUpdateVersion("2", database);
                isSomethingMigrated = true;
            }

            // Reports true for a store already at version 2, so a return of false occurs only for
            // a null database or an unknown version.
            if (MemoTableOption.Get(database, "Version").Content == "2") {
                isSomethingMigrated = true;
            }

            return isSomethingMigrated;
        }

    }
}
