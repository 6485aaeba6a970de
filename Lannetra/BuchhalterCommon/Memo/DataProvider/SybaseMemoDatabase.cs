/*
 * Implements the memo database over one ODBC connection, which the constructor opens and which
 * every query method shares. TableExists, ExecuteNonQuery, ExecuteScalar and ExecuteReader each
 * build a fresh command on that connection. They catch a DbException, log it and return a default
 * value (false, 0 or null) instead of throwing. Disconnect calls MemoTableOption.CloseLocked
 * before the connection is closed and disposed, and Dispose closes and disposes it again if it is
 * still set.
 */
namespace Lannetra.BuchhalterCommon.Memo.DataProvider {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Globalization;

    using Valvavel.Core.Diagnostics.Logging;

    public class SybaseMemoDatabase: IMemoDatabase{
        #region Properties

        public DBType DBType {
            get;
            private set;
        }

        /// <summary>
        /// Shared by all commands. Connect sets it, and only Disconnect or Dispose closes it.
        /// </summary>
        private DbConnection _dbConnection;

        /// <summary>
        /// The id comes from the local machine name, not from anything stored in the database.
        /// </summary>
        public string IdClientDatabase {
            get {
                return Environment.MachineName;
            }
        }
        #endregion Properties

        #region Members

        private readonly Logger _log = LogManager.GetCurrentClassLogger();

        #endregion Members

        #region Constructor/Destructor

        /// <summary>
        /// The connection opens right away. If opening fails, the failure is only logged, so the
        /// object is still constructed.
        /// </summary>
        public SybaseMemoDatabase(string dsn, string user, string password, string database) {
            Connect(dsn, user, password, database);
            this.DBType = DBType.Sybase;
        }

        public void Dispose() {
            //--- Dispose managed resources
            if (_dbConnection != null) {
                _dbConnection.Close();
                _dbConnection.Dispose();
            }
        }

        #endregion Constructor/Destructor

        #region Public methods

        /// <summary>
        /// CloseLocked receives this database while the connection is still open, because Close
        /// runs only after it.
        /// </summary>
        public void Disconnect() {
            if (_dbConnection != null) {
                MemoTableOption.CloseLocked(this);
            }

            Close();

            if (_dbConnection != null) {
                _dbConnection.Dispose();
            }
        }

        public bool TableExists(string tableName) {
            bool answer = false;

            if (!string.IsNullOrEmpty(tableName)) {
                // Searches the sysobjects catalog for user tables (type 'U'). Single quotes in the
                // name are doubled so that they stay inside the SQL string literal.
                string queryString = "SELECT 1 FROM sysobjects WHERE name = '" + tableName.Replace("'", "''") + "' AND type = 'U'";

                // ExecuteScalar yields 1 when a row matches and null when none matches or an error
                // was logged. Convert.ToBoolean turns these into true and false.
                answer  = Convert.ToBoolean(ExecuteScalar(queryString), CultureInfo.CurrentCulture);
            }

            return answer;
        }

        /// <summary>
        /// Returns the affected row count. A caught DbException is logged and 0 is returned, so a
        /// failed statement and one that changed no rows look the same.
        /// </summary>
        public int ExecuteNonQuery(string sqlQuery) {
            int rowsAffected = 0;

            using (DbCommand dbCommand = new OdbcCommand()) {
                try {
                    dbCommand.Connection = _dbConnection;
                    dbCommand.CommandText = sqlQuery;

                    rowsAffected = dbCommand.ExecuteNonQuery();
                }
                catch (DbException exception) {
                    _log.Log(LogLevel.Error, Category.Generic, exception, "ExecuteNonQuery: {0}", exception.ToString());
                }
            }

            return rowsAffected;
        }

        /// <summary>
        /// Returns null both when the query yields no row and when a DbException was caught and
        /// logged.
        /// </summary>
        public object ExecuteScalar(string sqlQuery) {
            object firstValue = null;
            using (DbCommand dbCommand = new OdbcCommand()) {
                try {
                    dbCommand.Connection = _dbConnection;
                    dbCommand.CommandText = sqlQuery;

                    firstValue = dbCommand.ExecuteScalar();
                }
                catch (DbException exception) {
                    _log.Log(LogLevel.Error, Category.Generic, exception, "ExecuteNonQuery: {0}", exception.ToString());
                }
            }

            return firstValue;
        }

        /// <summary>
        /// Returns null when executing fails with a DbException, so callers have to check the
        /// result before reading from it.
        /// </summary>
        public DbDataReader ExecuteReader(string sqlQuery) {
            DbDataReader dbDataReader = null;

            using (DbCommand dbCommand = new OdbcCommand()) {
                try {
                    dbCommand.Connection = _dbConnection;
                    dbCommand.CommandText = sqlQuery;

                    dbDataReader = dbCommand.ExecuteReader();
                }
                catch (DbException exception) {
                    _log.Log(LogLevel.Error, Category.Generic, exception, "ExecuteNonQuery: {0}", exception.ToString());
                }
            }

            return dbDataReader;
        }

        #endregion Public methods

        #region Private methods

        private void Connect(string dsn, string user, string password, string database) {
            // The database name is wrapped in single quotes, and user and password go straight
            // into the string.
            var connectionString = string.Format(CultureInfo.CurrentCulture, "Dsn={0};uid={1};pwd={2};Database='{3}';", dsn, user, password, database);
            _dbConnection = new OdbcConnection(connectionString);
            Open();
        }

        private void Close() {
            try {
                if (IsOpen()) {
                    _dbConnection.Close();
                }
            }
            catch (DbException exception) {
                _log.Log(LogLevel.Error, Category.Generic, exception, "Close: {0};", exception.ToString());
            }
        }

        private void Open() {
            try {
                // Opens only a connection that exists and is not already open, so calling this
                // again does nothing.
                if ((_dbConnection != null) && (!IsOpen())) {
                    _dbConnection.Open();
                }
            }
            catch (DbException exception) {
                string connectionString = _dbConnection == null ? "" : _dbConnection.ConnectionString;
                // For "Dsn=x;uid=u;pwd=p;Database='d';" the split gives Dsn=x at index 0 and
                // Database='d' at index 3. Only these two parts are logged, never the uid and pwd
                // entries.
                string[] arConnectionStrings = (connectionString ?? "").Split(';');
                string dsn = arConnectionStrings.Length > 0 ? arConnectionStrings[0] : "";
                string database = arConnectionStrings.Length > 3 ? arConnectionStrings[3] : "";

                _log.Log(LogLevel.Error, Category.Generic, exception, "Open: {0}; {1}; {2}", exception.ToString(), dsn, database);
            }
        }

        private bool IsOpen() {
            // Counts as open only when the connection exists and its State is exactly Open.
            return (_dbConnection != null) && (_dbConnection.State == ConnectionState.Open);
        }

        #endregion Private methods
    }
}
