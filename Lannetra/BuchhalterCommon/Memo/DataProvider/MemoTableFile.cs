namespace Lannetra.BuchhalterCommon.Memo.DataProvider
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Lannetra.BuchhalterCommon.Memo.Interfaces;

    /// <summary>
    /// Helper class for files table
    /// </summary>
    public static class MemoTableFile
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <param name="dbType">Type of the db.</param>
        /// <returns>A string that is the name of the table.</returns>
        public static string GetName(DBType dbType)
        {
            // Only SQLite gets the unprefixed name; every other database type falls through to the
            // prefixed name.
            if (dbType == DBType.SQLite)
            {
                return "Files";
            }

            return "BH_Files";
        }

        /// <summary>
        /// Gets the name of the index column.
        /// </summary>
        /// <param name="dbType">Type of the db.</param>
        /// <returns>a string that is the name of the index column.</returns>
        private static string GetIndexColumn(DBType dbType)
        {
            if (dbType == DBType.SQLite)
            {
                return "Key";
            }

            // Must stay in step with the key column created by TableCreate, because GetData reads
            // this column by position zero.
            return "BH_Key";
        }

        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>the escaped value.</returns>
        private static string EscapeText(string value)
        {
            // Doubling single quotes keeps the value inside the quoted literal; null passes
            // through and concatenates as an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Determines whether the specified database exists.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="fileId">The file id.</param>
        /// <returns>
        /// <c>true</c> if the specified database exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool Exists(IMemoDatabase database, string fileId)
        {
            var result = false;

            if (database != null)
            {
                var query = "select count(Id) from " + GetName(database.DBType);
                query = query + " where Id = '" + EscapeText(fileId) + "'";
                // count() returns the number of rows, so any nonzero count converts to true; one
                // id may own several rows here.
                result = Convert.ToBoolean(database.ExecuteScalar(query), CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Sets the file data in to the table.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="fileId">The file id.</param>
        /// <param name="fileDataList">The file data list.</param>
        /// <returns>
        /// <c>true</c> if success; otherwise, <c>false</c>.
        /// </returns>
        public static bool SetData(IMemoDatabase database, string fileId, IList<FileData> fileDataList)
        {
            if (database != null)
            {
                // A null list leaves existing rows untouched, while an empty list deletes them all
                // and inserts nothing.
                if (fileDataList != null)
                {
                    // The entries for an id are replaced as a whole: old rows go first, so the new
                    // list is never appended to stale entries.
                    Delete(database, fileId);

                    foreach (var data in fileDataList)
                    {
                        var query = "insert into " + GetName(database.DBType);
                        query += "(Id, Content, SourceLink, OriginalLink, IsMarked, modified)";
                        query = query + " values ( '" + EscapeText(fileId) + "', ";
                        query = query + "'" + EscapeText(data.Content) + "', ";
                        query = query + "'" + EscapeText(data.SourceLink) + "', ";
                        query = query + "'" + EscapeText(data.OriginalLink) + "', ";
                        query = query + (data.IsMarked ? "1" : "0") + ", ";
                        // SQLite needs the datetime function, other engines take getdate(); the
                        // closing parentheses differ between the two forms.
                        query += database.DBType == DBType.SQLite ? "(datetime('now')) )" : "getdate())";
                        database.ExecuteNonQuery(query);
                    }
                }
            }

            // Always reports success; failures from ExecuteNonQuery surface only as exceptions.
            return true;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="fileId">The file id.</param>
        /// <returns>
        /// the file data or null if not found.
        /// </returns>
        public static IList<FileData> GetData(IMemoDatabase database, string fileId)
        {
            // An unknown id or null database yields an empty list, never null.
            var result = new List<FileData>();
            if (database != null)
            {
                var query = "select " + GetIndexColumn(database.DBType) + ", Content, SourceLink, OriginalLink, IsMarked, modified from " + GetName(database.DBType);
                // Ordering by the autoincrement key returns entries in insertion order, which
                // SetData writes in list order.
                query = query + " where Id = '" + EscapeText(fileId) + "' order by " + GetIndexColumn(database.DBType);
                using (var reader = database.ExecuteReader(query))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            var data = new FileData();
                            // The key is read as a 32-bit integer, so a key above Int32.MaxValue
                            // would not fit this read.
                            data.Key = (long)reader.GetInt32(0);
                            data.Id = fileId;
                            data.Content = reader.GetString(1);
                            data.SourceLink = reader.GetString(2);
                            data.OriginalLink = reader.GetString(3);
                            data.IsMarked = reader.GetInt32(4) > 0 ? true : false;
                            result.Add(data);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the id list.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <returns>a ist with all file ids.</returns>
        public static IList<string> GetIdList(IMemoDatabase database)
        {
            IList<string> result = new List<string>();
            if (database != null)
            {
                string query = "select Id from " + GetName(database.DBType);
                // Grouping collapses the several rows that share an id into one entry each.
                query = query + " group by Id order by Id";
                using (var reader = database.ExecuteReader(query))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            string id = reader.GetString(0);
                            result.Add(id);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Moves the specified database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="fileIdOld">The file id old.</param>
        /// <param name="fileIdNew">The file id new.</param>
        public static void Move(IMemoDatabase database, string fileIdOld, string fileIdNew)
        {
            // Nothing happens when the ids are equal or the source has no rows, so a move onto
            // itself cannot delete the data.
            if (database != null && fileIdOld != fileIdNew && Exists(database, fileIdOld))
            {
                // Rows already under the target id are removed first, otherwise the update would
                // merge both sets under one id.
                if (Exists(database, fileIdNew))
                {
                    Delete(database, fileIdNew);
                }

                var query = "update " + GetName(database.DBType);
                query = query + " set Id = '" + EscapeText(fileIdNew) + "'";
                query += database.DBType == DBType.SQLite ? ", modified=(datetime('now'))" : ", modified=getdate()";
                query = query + " where Id = '" + EscapeText(fileIdOld) + "'";
                database.ExecuteNonQuery(query);
            }
        }

        /// <summary>
        /// Deletes the specified database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="fileId">The file id.</param>
        public static void Delete(IMemoDatabase database, string fileId)
        {
            if (database != null)
            {
                var query = "delete from " + GetName(database.DBType);
                query = query + " where Id = '" + EscapeText(fileId) + "'";
                database.ExecuteNonQuery(query);
            }
        }

        /// <summary>
        /// Creates the index.
        /// </summary>
        /// <param name="database">The database.</param>
        private static void IndexCreate(IMemoDatabase database)
        {
            if (database != null)
            {
                if (database.DBType == DBType.SQLite)
                {
                    // Dropping before creating rebuilds the index even when an older definition
                    // with the same name exists.
                    var query = "drop index if exists indexFilesKey";
                    database.ExecuteNonQuery(query);

                    query = "create index if not exists indexFilesKey on " + GetName(database.DBType) + " (" + GetIndexColumn(database.DBType) + ")";
                    database.ExecuteNonQuery(query);

                    var query2 = "drop index if exists indexFilesId";
                    database.ExecuteNonQuery(query2);

                    // The composite index covers the lookup by id together with the key ordering
                    // used by GetData.
                    query2 = "create index if not exists indexFilesId on " + GetName(database.DBType) + " (Id, " + GetIndexColumn(database.DBType) + ")";
                    database.ExecuteNonQuery(query2);
                }
            }
        }

        /// <summary>
        /// Creates a new table.
        /// </summary>
        /// <param name="database">The database.</param>
        public static void TableCreate(IMemoDatabase database)
        {
            if (database != null)
            {
                // Other database types create no table here; the non-SQLite branches below are
                // never reached.
                if (database.DBType == DBType.SQLite)
                {
                    var query = database.DBType == DBType.SQLite ? "create table if not exists " + GetName(database.DBType) + " (" : "create table if not exists F1." + GetName(database.DBType) + " (";
                    query += GetIndexColumn(database.DBType);
                    query += database.DBType == DBType.SQLite ? " integer primary key autoincrement, " : " integer primary key IDENTITY, ";
                    query += "Id text not null, ";
                    query += "Content text, ";
                    query += "SourceLink text, ";
                    query += "OriginalLink text, ";
                    // IsMarked is stored as 0 or 1; GetData treats any positive value as true.
                    query += "IsMarked integer default 0, ";
                    query += database.DBType == DBType.SQLite ? "modified datetime default (datetime('now')) " : "modified datetime default getdate()";
                    query += ")";
                    database.ExecuteNonQuery(query);

                    IndexCreate(database);
                }
            }
        }
    }
}
