using System;
using System.Data.Common;

namespace Valvavel.Persistence.Data.SQLite
{
    /// <summary>
    /// Error reported by the SQLite engine.
    /// </summary>
    [Serializable]
    public class SQLiteException : DbException
    {
        public SQLiteException(string message, Exception innerException) : base(message, innerException) { }
    }
}
