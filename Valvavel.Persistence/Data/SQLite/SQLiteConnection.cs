using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Valvavel.Persistence.Data.SQLite
{
    /// <summary>
    /// Connection to a SQLite database file; hands on to Mono.Data.Sqlite.
    /// </summary>
    public class SQLiteConnection : DbConnection
    {
        internal readonly SqliteConnection Inner;

        public SQLiteConnection() : this(string.Empty) { }

        public SQLiteConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void ChangeDatabase(string databaseName) => Wrap.Run(() => Inner.ChangeDatabase(databaseName));
        public override void Close() => Inner.Close();
        public override void Open() => Wrap.Run(() => Inner.Open());

        public new SQLiteCommand CreateCommand() => new SQLiteCommand(this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Wrap.Run(() => Inner.BeginTransaction(isolationLevel));

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
