// Stand-in for the native product's database layer (COM type library LXBASELib): the global database is a SQLite
// file (tables LXG_FIRMA: companies with their folders, LXG_FIRMAGUIDS: the programs a company is allocated to,
// LXG_RIGHTS: the user's rights), opened through Mono's SQLite provider.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace LXBASELib
{
    public interface ILXDatabase
    {
        string FileName { get; }
    }

    public interface ILXDatabase3 : ILXDatabase
    {
        /// <summary>
        /// The first field of the first row of a query.
        /// </summary>
        object Select1Field(string query);
    }

    public interface ILXDBManager
    {
        int ActiveCompanyID { get; }

        string ActiveCompanyPath { get; }

        object GlobalDatabase { get; }

        int GetRightValue(int right);
    }

    public class LXDatabaseClass : ILXDatabase3
    {
        public LXDatabaseClass(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public object Select1Field(string query)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = new SqliteCommand(query, connection))
            {
                object value = command.ExecuteScalar();
                return value is long ? (object)(int)(long)value : value;
            }
        }

        internal SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + FileName);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Creates the global database's tables where they are missing.
        /// </summary>
        public void CreateTables()
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = new SqliteCommand(
                "CREATE TABLE IF NOT EXISTS LXG_FIRMA (lID_Firma INTEGER PRIMARY KEY, szName TEXT, szPath TEXT);" +
                "CREATE TABLE IF NOT EXISTS LXG_FIRMAGUIDS (lID_Firma INTEGER, szSourceProgramID TEXT, szGuid TEXT);" +
                "CREATE TABLE IF NOT EXISTS LXG_RIGHTS (lRight INTEGER PRIMARY KEY, lValue INTEGER);", connection))
            {
                command.ExecuteNonQuery();
            }
        }

        public void Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The database manager of the running product for the active company.
    /// </summary>
    public class LXDBManagerClass : ILXDBManager
    {
        private readonly LXDatabaseClass _global;

        public LXDBManagerClass(LXDatabaseClass global, int activeCompanyId)
        {
            _global = global;
            ActiveCompanyID = activeCompanyId;
        }

        public int ActiveCompanyID { get; private set; }

        public string ActiveCompanyPath
        {
            get
            {
                using (var connection = _global.Open())
                using (var command = new SqliteCommand("SELECT szPath FROM LXG_FIRMA WHERE lID_Firma = @id", connection))
                {
                    command.Parameters.AddWithValue("@id", ActiveCompanyID);
                    string path = command.ExecuteScalar() as string;
                    if (path == null)
                    {
                        throw new InvalidOperationException("No company " + ActiveCompanyID + " in " + _global.FileName + ".");
                    }
                    return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
                }
            }
        }

        public object GlobalDatabase { get { return _global; } }

        public int GetRightValue(int right)
        {
            using (var connection = _global.Open())
            using (var command = new SqliteCommand("SELECT lValue FROM LXG_RIGHTS WHERE lRight = @right", connection))
            {
                command.Parameters.AddWithValue("@right", right);
                object value = command.ExecuteScalar();
                return value == null ? 0 : Convert.ToInt32(value);
            }
        }
    }
}
