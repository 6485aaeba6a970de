using System.Data.Common;

namespace Valvavel.Persistence.Data.SQLite
{
    /// <summary>
    /// Builds the connection string of a <see cref="SQLiteConnection"/>.
    /// </summary>
    public class SQLiteConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource
        {
            get => TryGetValue("Data Source", out object value) ? (string)value : null;
            set => this["Data Source"] = value;
        }
    }
}
