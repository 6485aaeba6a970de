using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Mono.Data.Sqlite;
using Valvavel.Persistence.Data.SQLite;

namespace Valvavel.Core.Persistence
{
    /// <summary>A database of a context: its name and where it lies.</summary>
    public interface IDatabaseProvider
    {
        string Name { get; }

        /// <summary>The database file; a change closes the open connection.</summary>
        string DataSource { get; set; }

        IDbCommand NewCommand();
    }

    /// <summary>
    /// A SQLite database file. One connection is kept open; on its first opening the context's schema statements run
    /// and the tables of its entities are made where missing.
    /// </summary>
    public class DatabaseProvider : IDatabaseProvider, IDisposable
    {
        private readonly object _sync = new object();
        private readonly EntityContext _context;
        private string _dataSource;
        private SQLiteConnection _connection;

        internal DatabaseProvider(EntityContext context, string name, string dataSource)
        {
            _context = context;
            Name = name;
            _dataSource = dataSource;
        }

        public string Name { get; }

        public string DataSource
        {
            get { return _dataSource; }
            set
            {
                lock (_sync)
                {
                    Close();
                    _dataSource = value;
                }
            }
        }

        public DbProviderFactory ProviderFactory => SqliteFactory.Instance;

        /// <summary>The transaction the next commands run in (set by <see cref="EntityTransactionScope"/>), or null.</summary>
        internal DbTransaction Transaction { get; private set; }

        internal object Sync => _sync;

        public IDbCommand NewCommand()
        {
            SQLiteCommand command = new SQLiteCommand(Connection);
            command.Transaction = Transaction;
            return command;
        }

        internal SQLiteConnection Connection
        {
            get
            {
                lock (_sync)
                {
                    if (_connection == null)
                    {
                        if (string.IsNullOrEmpty(_dataSource))
                            throw new InvalidOperationException("No database file set for provider '" + Name + "'.");
                        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
                        builder.DataSource = Environment.ExpandEnvironmentVariables(_dataSource);
                        // Transactions are the entity transaction scopes', not an ambient System.Transactions one's.
                        builder["Enlist"] = "N";
                        SQLiteConnection connection = new SQLiteConnection(builder.ToString());
                        connection.Open();
                        _connection = connection;
                        CreateSchema();
                    }
                    return _connection;
                }
            }
        }

        internal void BeginTransaction()
        {
            lock (_sync)
            {
                if (Transaction == null)
                    Transaction = Connection.BeginTransaction();
            }
        }

        internal void EndTransaction(bool commit)
        {
            lock (_sync)
            {
                if (Transaction == null)
                    return;
                DbTransaction transaction = Transaction;
                Transaction = null;
                if (commit)
                    transaction.Commit();
                else
                    transaction.Rollback();
                transaction.Dispose();
            }
        }

        internal int Execute(string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            lock (_sync)
            {
                using (IDbCommand command = NewCommand(sql, parameters))
                    return command.ExecuteNonQuery();
            }
        }

        internal IDbCommand NewCommand(string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            IDbCommand command = NewCommand();
            command.CommandText = sql;
            foreach (KeyValuePair<string, object> p in parameters)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@" + p.Key;
                parameter.Value = ValueConverter.ToDatabase(p.Value);
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private void CreateSchema()
        {
            // The context's own statements first: a table they make with more columns than its entity has is kept.
            foreach (string sql in _context.SchemaStatements(Name))
                Execute(sql, new KeyValuePair<string, object>[0]);
            foreach (Mapping mapping in _context.Mappings.Where(m => m.Table != null && _context.ProviderOf(m) == this))
            {
                string columns = string.Join(", ", mapping.Fields.Select(f =>
                    Quote(f.Column) + " " + f.SqlType() + (f == mapping.Key ? " PRIMARY KEY" + (mapping.Identity && f.SqlType() == "INTEGER" ? " AUTOINCREMENT" : "") : "")));
                Execute("CREATE TABLE IF NOT EXISTS " + Quote(mapping.Table) + " (" + columns + ")", new KeyValuePair<string, object>[0]);
            }
        }

        internal static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public void Close()
        {
            lock (_sync)
            {
                EndTransaction(false);
                _connection?.Dispose();
                _connection = null;
            }
        }

        public void Dispose() => Close();
    }
}
