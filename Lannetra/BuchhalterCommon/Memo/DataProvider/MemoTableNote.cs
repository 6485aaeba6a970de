namespace Lannetra.BuchhalterCommon.Memo.DataProvider
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Lannetra.BuchhalterCommon.Memo.Interfaces;

    /// <summary>
    /// Helper class for notes table
    /// </summary>
    public static class MemoTableNote
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <param name="dbType">Type of the db.</param>
        /// <returns>A string that is the name of the table.</returns>
        public static string GetName(DBType dbType)
        {
            if (dbType == DBType.SQLite)
            {
                return "Notes";
            }

            return "BH_Notes";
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

            return "BH_Key";
        }

        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>the escaped value.</returns>
        private static string EscapeText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Determines whether the specified database exists.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="noteId">The note id.</param>
        /// <returns>
        /// <c>true</c> if true; otherwise, <c>false</c>.
        /// </returns>
        public static bool Exists(IMemoDatabase database, string noteId)
        {
            var result = false;

            if (database != null)
            {
                var query = "select count(Id) from " + GetName(database.DBType);
                query = query + " where Id = '" + EscapeText(noteId) + "'";
                result = Convert.ToBoolean(database.ExecuteScalar(query), CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Sets the note data in to the table.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="noteId">The note id.</param>
        /// <param name="noteData">The note data.</param>
        /// <returns>
        /// <c>true</c> if success; otherwise, <c>false</c>.
        /// </returns>
        public static bool SetData(IMemoDatabase database, string noteId, NoteData noteData)
        {
            if (database != null)
            {
                if (noteData != null)
                {
                    if (Exists(database, noteId))
                    {
                        var query = "update " + GetName(database.DBType);
                        // Unlike the other text values, the content is escaped inline, so null
                        // content throws here rather than being written as empty.
                        query = query + " set Content = '" + noteData.Content.Replace("'", "''") + "'";
                        query += database.DBType == DBType.SQLite ? ", modified=(datetime('now'))" : ", modified=getdate()";
                        query = query + " where Id = '" + EscapeText(noteId) + "'";
                        database.ExecuteNonQuery(query);
                    }
                    else
                    {
                        var query = "insert into " + GetName(database.DBType) + "(Id,Content,modified)";
                        // The non-SQLite branch closes with getdate(); both forms must keep the
                        // closing quote of the content literal.
                        query = query + " values ( '" + EscapeText(noteId) + "', '" + noteData.Content.Replace("'", "''") + (database.DBType == DBType.SQLite ? "', (datetime('now')))" : "', getdate())");
                        database.ExecuteNonQuery(query);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="noteId">The note id.</param>
        /// <returns>the note data; oderwise null if not found.
        /// </returns>
        public static NoteData GetData(IMemoDatabase database, string noteId)
        {
            // An unknown id returns an empty object with no id or content, not null.
            var result = new NoteData();

            if (database != null)
            {
                var query = "select " + GetIndexColumn(database.DBType) + ", Content from " + GetName(database.DBType);
                query = query + " where Id = '" + EscapeText(noteId) + "'";
                using (var reader = database.ExecuteReader(query))
                {
                    if (reader != null)
                    {
                        // Only the first matching row is read; further rows with the same id are
                        // ignored.
                        if (reader.Read())
                        {
                            // Unlike the files table, the key is read here as a 64-bit integer.
                            result.Key = reader.GetInt64(0);
                            result.Id = noteId;
                            result.Content = reader.GetString(1);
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
        /// <returns>a list with all note ids.</returns>
        public static IList<string> GetIdList(IMemoDatabase database)
        {
            IList<string> result = new List<string>();
            if (database != null)
            {
                string query = "select Id from " + GetName(database.DBType);
                query += " group by Id order by Id";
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
        /// <param name="noteIdOld">The note id old.</param>
        /// <param name="noteIdNew">The note id new.</param>
        public static void Move(IMemoDatabase database, string noteIdOld, string noteIdNew)
        {
            // Equal ids or an absent source leave everything unchanged, so the target is deleted
            // only when a real move follows.
            if (database != null && noteIdOld != noteIdNew && Exists(database, noteIdOld))
            {
                // Existing rows under the new id are removed so the renamed note does not sit
                // beside an older one.
                if (Exists(database, noteIdNew))
                {
                    Delete(database, noteIdNew);
                }

                var query = "update " + GetName(database.DBType);
                query = query + " set Id = '" + EscapeText(noteIdNew) + "'";
                query += database.DBType == DBType.SQLite ? ", modified=(datetime('now'))" : ", modified=getdate()";
                query = query + " where Id = '" + EscapeText(noteIdOld) + "'";
                database.ExecuteNonQuery(query);
            }
        }

        /// <summary>
        /// Copies the specified database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="noteIdOld">The note id old.</param>
        /// <param name="noteIdNew">The note id new.</param>
        public static void Copy(IMemoDatabase database, string noteIdOld, string noteIdNew)
        {
            if (database == null)
            {
                return;
            }

            // Copying onto itself is skipped; SetData would otherwise rewrite the same row.
            if (noteIdOld == noteIdNew)
            {
                return;
            }

            if (!Exists(database, noteIdOld))
            {
                return;
            }

            // Overwrites the target content if it exists, otherwise inserts; the source stays
            // unchanged.
            SetData(database, noteIdNew, GetData(database, noteIdOld));
        }

        /// <summary>
        /// Deletes the specified database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="noteId">The note id.</param>
        public static void Delete(IMemoDatabase database, string noteId)
        {
            if (database != null)
            {
                var query = "delete from " + GetName(database.DBType);
                query = query + " where Id = '" + EscapeText(noteId) + "'";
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
                    // Drop then create so the index always matches the current definition.
                    var query = "drop index if exists indexNotesKey";
                    database.ExecuteNonQuery(query);

                    query = "create index if not exists indexNotesKey on " + GetName(database.DBType) + " (" + GetIndexColumn(database.DBType) + ")";
                    database.ExecuteNonQuery(query);

                    var query2 = "drop index if exists indexNotesId";
                    database.ExecuteNonQuery(query2);

                    // The composite index serves lookups by id and keeps rows ordered by key
                    // within an id.
                    query2 = "create index if not exists indexNotesId on " + GetName(database.DBType) + " (Id," + GetIndexColumn(database.DBType) + ")";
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
                // Tables are created only for SQLite, so the alternative branches in the statement
                // below are not reached.
                if (database.DBType == DBType.SQLite)
                {
                    var query = database.DBType == DBType.SQLite ? "create table if not exists " + GetName(database.DBType) + " (" : "create table if not exists F1." + GetName(database.DBType) + " (";
                    query += GetIndexColumn(database.DBType);
                    query += database.DBType == DBType.SQLite ? " integer primary key autoincrement, " : " integer primary key IDENTITY, ";
                    query += "Id text not null, ";
                    query += "Content text, ";
                    query += database.DBType == DBType.SQLite ? "modified datetime default (datetime('now')) " : "modified datetime default getdate()";
                    query += ")";
                    database.ExecuteNonQuery(query);

                    IndexCreate(database);
                }
            }
        }
    }
}
