/*
 * Keeps one SQLite file named MemoStorage.dbs in a given directory and one shared connection to it
 * for running raw SQL text; if the file is missing, it is first copied from a template directory.
 * The constructor calls Connect, which for a new path creates the file if needed, builds a fresh
 * connection through Init and then opens it. The three Execute methods each build a command on the
 * shared connection, log any SQLiteException instead of throwing, and return 0 or null when it
 * fails. Disconnect and Dispose both release the connection, but only Disconnect first asks
 * MemoTableOption to close locks.
 */
using System;
using System.Linq;

using System.IO;
using System.Data.Common;
using System.Globalization;
using Lannetra.BuchhalterCommon.Memo.Interfaces;
using Valvavel.Persistence.Data.SQLite;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.BuchhalterCommon.Memo.DataProvider
{
    public class MemoDatabase : IMemoDatabase, IDisposable
    {
        // Flag: Has Dispose already been called?
        bool _disposed = false;

        string _pathDatabase;
        string _pathTemplate;
        string _idClientDatabase;
        SQLiteConnection _connection;

        /// <summary>
        /// The database and the template use the same file name, so Create copies between the two
        /// folders without renaming.
        /// </summary>
        static string Name { get { return "MemoStorage.dbs"; } }

        string PathDatabase { get { return _pathDatabase; } }
        public string PathNameDatabase { get { return Path.Combine(PathDatabase, Name); } }

        string PathTemplate { get { return _pathTemplate; } }
        string PathNameTemplate { get { return Path.Combine(PathTemplate, Name); } }

        SQLiteConnection Connection { get { return _connection; } }

        readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Classconstructor
        /// <remarks>
        /// Please note that database will be created from template, if database does not exist!
        /// </remarks>
        /// </summary>
        /// <param name="pathDatabase">Path where database should be opened</param>
        /// <param name="pathTemplate">Path where to find template for database-file</param>
        public MemoDatabase(string pathDatabase, string pathTemplate)
        {
            // Connect runs while _pathDatabase is still null, so any non-null path goes through
            // create and init; a null path skips both and leaves no connection to open.
            Connect(pathDatabase, pathTemplate);
            DBType = DBType.SQLite;
        }

        public DBType DBType { get; private set; }

        /// <summary>
        /// Client can identify database usage with a unique identifier (machinename,...)
        /// </summary>
        public string IdClientDatabase
        {
            get
            {
                // The field is only assigned here, so the value is the machine name, read once and
                // then cached.
                if (string.IsNullOrEmpty(_idClientDatabase)) _idClientDatabase = System.Environment.MachineName;
                return _idClientDatabase;
            }
        }

        void Connect(string pathDatabase, string pathTemplate)
        {
            // A call with the current path skips create and init and only reopens the existing
            // connection; pathTemplate is then ignored.
            if (PathDatabase != pathDatabase)
            {
                _pathDatabase = pathDatabase;
                _pathTemplate = pathTemplate;
                if (!Exists()) Create();
                Init();
            }
            Open();
        }
        /// <summary>
        /// Disconnect from database
        /// </summary>
        public void Disconnect()
        {
            // Locks are released while the connection still exists, before it is closed and
            // disposed below.
            if (_connection != null) MemoTableOption.CloseLocked(this);
            Close();
            if (_connection != null) { _connection.Dispose(); _connection = null; }
        }

        public bool TableExists(string tableName)
        {
            bool retval = false;
            if (!string.IsNullOrEmpty(tableName))
            {
                // The name is concatenated into SQL, so single quotes are doubled to stay inside
                // the literal: O'Neil becomes 'O''Neil'.
                string escapedName = tableName.Replace("'", "''");
                // Matches the name as given or in upper case; Convert.ToBoolean turns a count of 1
                // into true and 0 into false, and a null from a failed ExecuteScalar also gives
                // false.
                string sqlQuery = "select count(name) from sqlite_master where (name='" + escapedName + "' or name='" + escapedName.ToUpper(CultureInfo.CurrentCulture) + "') and type='table'";
                retval = Convert.ToBoolean(ExecuteScalar(sqlQuery), CultureInfo.CurrentCulture);
            }
            return retval;
        }

        public int ExecuteNonQuery(string sqlQuery)
        {
            // A logged SQLiteException leaves the result at 0, the same value as a statement that
            // changed no rows.
            var res = 0;
            using (var command = new SQLiteCommand(Connection))
            {
                try
                {
                    command.CommandText = sqlQuery;
                    res = command.ExecuteNonQuery(); // 0 is OK even if rows were not effect by command, even -1 is OK even if SELECT was executed
                }
                catch (SQLiteException e)
                {
                    _log.Log(LogLevel.Error, Category.Generic, e, "ExecuteNonQuery: {0}", new object[] { e.ToString() });
                }
            }
            return res;
        }

        /// <summary>
        /// Always return first column of first row
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns>result or null (not DBNull.value)</returns>
        public object ExecuteScalar(string sqlQuery)
        {
            // Null is returned both on error and when the query yields no row.
            object res = null;
            using (var command = new SQLiteCommand(Connection))
            {
                try
                {
                    command.CommandText = sqlQuery;
                    res = command.ExecuteScalar();
                }
                catch (SQLiteException e)
                {
                    _log.Log(LogLevel.Error, Category.Generic, e, "ExecuteNonQuery: {0}", new object[] { e.ToString() });
                }
            }
            return res;
        }

        public DbDataReader ExecuteReader(string sqlQuery)
        {
            // The reader outlives the disposed command; callers must check for null and dispose
            // the reader themselves.
            SQLiteDataReader res = null;
            using (var command = new SQLiteCommand(Connection))
            {
                try
                {
                    command.CommandText = sqlQuery;
                    res = command.ExecuteReader(); // Do NOT dispose Reader, as is IDisposable on return...
                }
                catch (SQLiteException e)
                {
                    _log.Log(LogLevel.Error, Category.Generic, e, "ExecuteNonQuery: {0}", new object[] { e.ToString() });
                }
            }
            return res;
        }

        bool Init()
        {
            var dbPathAndName = PathNameDatabase;
            var builder = new SQLiteConnectionStringBuilder();
            // GetFullPath makes the data source absolute, so a relative database path resolves
            // against the current directory at the moment Init runs.
            builder.DataSource = Path.GetFullPath(dbPathAndName);
            // Disconnecting first releases locks and any earlier connection before _connection is
            // replaced; the new connection starts closed and is opened later by Connect.
            Disconnect();
            _connection = new SQLiteConnection(builder.ToString());
            return _connection != null;
        }

        bool Exists()
        {
            return File.Exists(PathNameDatabase);
        }

        void Create()
        {
            // The target folder must exist before File.Copy can write into it.
            if (!Directory.Exists(PathDatabase))
                Directory.CreateDirectory(PathDatabase);

            try
            {
                // Copy does not overwrite; on any failure the error is logged and Create returns
                // before the attribute change.
                File.Copy(PathNameTemplate, PathNameDatabase);
            }
            catch (Exception e)
            {
                _log.Log(LogLevel.Error, Category.Generic, e, "Create: {0}", new object[] { e.ToString() });
                return;
            }

            // A copied file keeps the template's attributes, so ReadOnly is cleared to let SQLite
            // write to the database.
            var attributes = File.GetAttributes(PathNameDatabase);
            attributes &= ~FileAttributes.ReadOnly;
            File.SetAttributes(PathNameDatabase, attributes);

            File.Exists(PathNameDatabase);
        }

        void Open()
        {
            try
            {
                // Opens only a closed connection; an open error is logged and the connection stays
                // closed, so later commands run against it fail.
                if ((_connection != null) && (!IsOpen()))
                    _connection.Open();
            }
            catch (SQLiteException e)
            {
                _log.Log(LogLevel.Error, Category.Generic, e, "Open: {0}", new object[] { e.ToString() });
            }
        }

        bool IsOpen()
        {
            return _connection != null && _connection.State == System.Data.ConnectionState.Open;
        }

        void Close()
        {
            // Closing is skipped when there is no connection or it is not open, so Disconnect can
            // be called repeatedly.
            if (IsOpen()) _connection.Close();
        }

        #region Dispose
        /// <summary>
        ///  Dispose file manager and clean up memory
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected Dispose Method to prevent garbage with inheritance.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes later calls do nothing; this path closes and disposes the connection
            // without calling MemoTableOption.CloseLocked.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    if (_connection != null)
                    {
                        _connection.Close();
                        _connection.Dispose();
                        _connection = null;
                    }

                }
                // Note disposing has been done.
                _disposed = true;
            }
        }
        /// <summary>
        /// Testet, ob das Objekt noch aktiv ist
        /// </summary>
        protected void CheckIfObjectIsDisposed()
        {
            if (_disposed)
            {
                // GetType reports the runtime type, so a subclass names itself in the exception.
                string name = this.GetType().ToString();
                throw new ObjectDisposedException(name);
            }
        }
        #endregion
    }
}
