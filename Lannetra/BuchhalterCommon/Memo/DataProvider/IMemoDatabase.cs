/*
 * Defines the database abstraction the memo tables work against: a DBType tag that picks table
 * names per backend, raw SQL execution, a table lookup and disconnect.
 */
namespace Lannetra.BuchhalterCommon.Memo.DataProvider {
    using System;
    using System.Data.Common;

    public enum DBType {
        SQLite,
        Sybase,
    }

    public interface IMemoDatabase : IDisposable {
        DBType DBType { get; }
        string IdClientDatabase { get; }

        void Disconnect();
        bool TableExists(string tableName);
        int ExecuteNonQuery(string sqlQuery);
        object ExecuteScalar(string sqlQuery);
        DbDataReader ExecuteReader(string sqlQuery);
    }
}
