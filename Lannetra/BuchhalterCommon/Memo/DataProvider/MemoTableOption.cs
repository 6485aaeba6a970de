namespace Lannetra.BuchhalterCommon.Memo.DataProvider
{
    using System;
    using System.Globalization;

    using Lannetra.BuchhalterCommon.Memo.Interfaces;

    /// <summary>
    /// Helper class for option table
    /// </summary>
    public static class MemoTableOption
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns>A string that is the name of the table.</returns>
        public static string GetName()
        {
            // One table serves both general options and per-memo locks, told apart by the id
            // prefix.
            return "Options";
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
        /// <param name="optionId">The option id.</param>
        /// <returns><c>true</c> if it exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool Exists(IMemoDatabase database, string optionId)
        {
            var result = false;

            if (database != null)
            {
                // Every method of this class acts only on SQLite; for other types reads return
                // defaults and writes do nothing.
                if (database.DBType == DBType.SQLite)
                {
                    var query = "select count(Id) from " + GetName();
                    query = query + " where Id = '" + EscapeText(optionId) + "'";
                    // A nonzero count is true, so a lock exists as soon as any row carries its id.
                    result = Convert.ToBoolean(database.ExecuteScalar(query), CultureInfo.CurrentCulture);
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the specified database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="optionId">The option id.</param>
        /// <param name="optionData">The option data.</param>
        /// <returns>value that indicates success.</returns>
        public static bool Set(IMemoDatabase database, string optionId, OptionData optionData)
        {
            if (database != null)
            {
                if (optionData != null)
                {
                    if (database.DBType == DBType.SQLite)
                    {
                        // Update when present, insert otherwise, so an id keeps a single row as
                        // long as only Set writes it.
                        if (Exists(database, optionId))
                        {
                            var query = "update " + GetName();
                            query = query + " set Content = '" + EscapeText(optionData.Content) + "'";
                            query += ", modified=(datetime('now'))";
                            query = query + " where Id = '" + EscapeText(optionId) + "'";
                            database.ExecuteNonQuery(query);
                        }
                        else
                        {
                            var query = "insert into " + GetName() + "(Id,Content,modified)";
                            query = query + " values ( '" + EscapeText(optionId) + "', '" + EscapeText(optionData.Content) + "', (datetime('now')))";
                            database.ExecuteNonQuery(query);
                        }
                    }
                }
            }

            // Returns true even when nothing was written because the data was null or the type was
            // not SQLite.
            return true;
        }

        /// <summary>
        /// Gets the specified database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="optionId">The option id.</param>
        /// <returns>the option data.</returns>
        public static OptionData Get(IMemoDatabase database, string optionId)
        {
            var result = new OptionData();
            if (database != null)
            {
                if (database.DBType == DBType.SQLite)
                {
                    var query = "select Content from " + GetName();
                    query = query + " where Id = '" + EscapeText(optionId) + "'";
                    result.Id = optionId;
                    // A missing row gives a null scalar, which converts to an empty string rather
                    // than null.
                    result.Content = Convert.ToString(database.ExecuteScalar(query), CultureInfo.CurrentCulture);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes the specified database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="optionId">The option id.</param>
        public static void Delete(IMemoDatabase database, string optionId)
        {
            if (database != null)
            {
                if (database.DBType == DBType.SQLite)
                {
                    var query = "delete from " + GetName();
                    query = query + " where Id = '" + EscapeText(optionId) + "'";
                    database.ExecuteNonQuery(query);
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
                if (database.DBType == DBType.SQLite)
                {
                    var query = "create table if not exists " + GetName() + " (";
                    query += "Id text not null, ";
                    query += "Content text, ";
                    query += "modified datetime default (datetime('now')) ";
                    query += ")";
                    database.ExecuteNonQuery(query);

                    var query2 = "create index if not exists indexOptionsId on " + GetName() + "(Id)";
                    database.ExecuteNonQuery(query2);
                }
            }
        }

        /// <summary>
        /// Creates the lock id.
        /// </summary>
        /// <param name="memoId">The memo id.</param>
        /// <returns>a string that is the lock id.</returns>
        public static string CreateLockId(string memoId)
        {
            // The prefix keeps lock ids apart from ordinary option ids in the shared table.
            return "Lock." + memoId;
        }

        /// <summary>
        /// Determines whether the specified database is locked.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="memoId">The memo id.</param>
        /// <returns>
        /// <c>true</c> if the specified database is locked; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLocked(IMemoDatabase database, string memoId)
        {
            var optionId = CreateLockId(memoId);
            // Reports a lock held by any client, including this one; the holder is not compared.
            return Exists(database, optionId);
        }

        /// <summary>
        /// Sets the locked.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="memoId">The memo id.</param>
        public static void SetLocked(IMemoDatabase database, string memoId)
        {
            if (database != null)
            {
                if (database.DBType == DBType.SQLite)
                {
                    var optionId = CreateLockId(memoId);
                    var optionData = new OptionData();
                    optionData.Id = optionId;
                    // The lock row stores the client id as its content so CloseLocked can find
                    // this client's locks.
                    optionData.Content = database.IdClientDatabase;
                    Set(database, optionId, optionData);
                }
            }
        }

        /// <summary>
        /// Frees the locked.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="memoId">The memo id.</param>
        public static void FreeLocked(IMemoDatabase database, string memoId)
        {
            var optionId = CreateLockId(memoId);
            // Removes the lock whatever client holds it.
            Delete(database, optionId);
        }

        /// <summary>
        /// Closes the locked.
        /// </summary>
        /// <param name="database">The database.</param>
        public static void CloseLocked(IMemoDatabase database)
        {
            if (database != null)
            {
                if (database.DBType == DBType.SQLite)
                {
                    var query = "delete from " + GetName();
                    // Deletes every row whose content equals this client id, which includes
                    // ordinary options with that same content.
                    query = query + " where Content = '" + EscapeText(database.IdClientDatabase) + "'";
                    database.ExecuteNonQuery(query);
                }
            }
        }
    }
}
