using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Valvavel.Persistence.Data.SQLite
{
    /// <summary>
    /// SQL command on a <see cref="SQLiteConnection"/>; a command text may hold several statements.
    /// </summary>
    public class SQLiteCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private SQLiteConnection connection;

        public SQLiteCommand() { }

        public SQLiteCommand(SQLiteConnection connection) : this(null, connection) { }

        public SQLiteCommand(string commandText, SQLiteConnection connection)
        {
            inner.CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get => inner.CommandText; set => inner.CommandText = value; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get => inner.DesignTimeVisible; set => inner.DesignTimeVisible = value; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }

        public new SQLiteConnection Connection
        {
            get => connection;
            set { connection = value; inner.Connection = value?.Inner; }
        }

        protected override DbConnection DbConnection { get => Connection; set => Connection = (SQLiteConnection)value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (SqliteTransaction)value; }

        public override void Cancel() => inner.Cancel();
        public override int ExecuteNonQuery() => Wrap.Run(() => inner.ExecuteNonQuery());
        public override object ExecuteScalar() => Wrap.Run(() => inner.ExecuteScalar());
        public new SQLiteDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new SQLiteDataReader ExecuteReader(CommandBehavior behavior) => new SQLiteDataReader(Wrap.Run(() => inner.ExecuteReader(behavior)));
        public override void Prepare() => Wrap.Run(() => inner.Prepare());
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
