using System;
using System.Diagnostics;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests
{
    public class DatabaseUpdateTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "DbUpdate" + Guid.NewGuid().ToString("N"), "Mixed");

        public DatabaseUpdateTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(Path.GetDirectoryName(dir), true); }

        private static int Run(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseUpdate.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 255 ? -1 : p.ExitCode;
            }
        }

        [Fact]
        public void RunsWholeScriptAgainstDatabase()
        {
            string db = Path.Combine(dir, "Data.db"), sql = Path.Combine(dir, "Update.sql");
            File.WriteAllText(sql, "create table t (a int); insert into t values (1); insert into t values (2);");
            Assert.Equal(0, Run("/dbPath:" + db, "/SCRIPTPATH:" + sql));
            using (var c = new SqliteConnection("Data Source=" + db))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "select sum(a) from t";
                    Assert.Equal(3L, cmd.ExecuteScalar());
                }
            }
        }

        [Fact]
        public void ReturnsMinusOneOnSyntaxErrorOrMissingScript()
        {
            string db = Path.Combine(dir, "Data.db"), sql = Path.Combine(dir, "Bad.sql");
            File.WriteAllText(sql, "create tabel t (a int);");
            Assert.Equal(-1, Run("/dbPath:" + db, "/scriptPath:" + sql));
            Assert.Equal(-1, Run("/dbPath:" + db, "/scriptPath:" + Path.Combine(dir, "missing.sql")));
        }
    }
}
