using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Mono.Data.Sqlite;
using Valvavel.Core.Diagnostics.Logging;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 041's command builder is internal to the library and called by the native database layer alone, so the test makes
    /// it and its column metadata by reflection, over a SQLite table.
    /// </summary>
    public class CommandBuilderTests
    {
        [Fact]
        public void UpdatesRowHoldingNullInTableWithoutKey()
        {
            Assembly library = typeof(LogManager).Assembly;
            using (var connection = new SqliteConnection("Data Source=:memory:"))
            {
                connection.Open();
                new SqliteCommand("CREATE TABLE Notes (Name TEXT, Remark TEXT); INSERT INTO Notes VALUES ('A', NULL);", connection).ExecuteNonQuery();
                var select = new SqliteCommand("SELECT Name, Remark FROM Notes", connection);
                var adapter = new SqliteDataAdapter(select);
                var table = new DataTable();
                adapter.Fill(table);

                var details = (IDictionary)Activator.CreateInstance(library.GetType("ColumnDetailDictionary"));
                details.GetType().GetProperty("TableName").SetValue(details, "Notes");
                foreach (DataColumn column in table.Columns)
                    details.Add(column.ColumnName, Activator.CreateInstance(library.GetType("ColumnDetail"), column.Ordinal, column.ColumnName, 0, 0, DbType.String, 50, null, true));
                object builder = Activator.CreateInstance(library.GetType("CommandBuilder"), table, select, details, SqliteFactory.Instance, new SqliteCommand(connection), false);
                adapter.UpdateCommand = (SqliteCommand)builder.GetType().GetMethod("CreateUpdateCommand").Invoke(builder, null);

                table.Rows[0]["Remark"] = "read";
                adapter.Update(table);

                Assert.Equal("read", new SqliteCommand("SELECT Remark FROM Notes", connection).ExecuteScalar());
            }
        }
    }
}
