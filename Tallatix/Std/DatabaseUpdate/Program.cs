/*
 * Runs one SQL script file against a SQLite database from the command line. Main reads the
 * /dbPath: and /scriptPath: switches and resolves relative paths against the application base
 * directory. DbUpdate then opens a connection through CreateSQLiteConnection and executes the
 * whole script text. Any exception is printed to the console and becomes exit code -1, while
 * success returns 0.
 */
using System;
using System.Linq;
using Valvavel.Persistence.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace Tallatix.Std.DatabaseUpdate {
    /// <summary>
    /// Aktualisiert eine Datenbank in Abhaengigkeit der SQL-Datei die an die Applikation uebergaben wird 
    /// </summary>
    static class Program {

        #region Main
        /// <summary>
        /// Hauptmethode
        /// </summary>
        /// <param name="args">Kommandozeilenparameter der Applikation</param>
        /// <returns>
        ///    * 0: Vorgang erfolgreich
        ///    * -1: Fehler aufgetreten
        /// </returns>
        [STAThread]
        static int Main(string[] args) {
            try {
                string scriptPath = String.Empty;
                string dbPath = String.Empty;
                foreach (string param in args) {
                    // Switch prefixes match without regard to case. Arguments that match neither
                    // switch are ignored, and a repeated switch overwrites the earlier value.
                    if (param.StartsWith("/dbPath:", true, CultureInfo.CurrentCulture)) {
                        dbPath = param.Substring("/dbPath:".Length);
                    }
                    else if (param.StartsWith("/scriptPath:", true, CultureInfo.CurrentCulture)) {
                        scriptPath = param.Substring("/scriptPath:".Length);
                    }
                }
                // A relative value is taken relative to the executable's folder. For example,
                // data/app.db with base folder /opt/tool/ becomes /opt/tool/data/app.db.
                if (!Path.IsPathRooted(dbPath)) {
                    dbPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dbPath));
                }
                if (!Path.IsPathRooted(scriptPath)) {
                    scriptPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, scriptPath));
                }
                DbUpdate(dbPath, scriptPath);
                return 0;
            }
            catch (Exception e) {
                Console.WriteLine(e.ToString());
                return -1;
            }
        }
        #endregion
        #region Private methods
        private static void DbUpdate(string dbPath, string scriptPath) {
            // The using blocks dispose the command first and then the connection, even when
            // execution throws.
            using (SQLiteConnection connection = CreateSQLiteConnection(dbPath)) {
                using (SQLiteCommand command = connection.CreateCommand()) {
                    // The entire file is passed as a single command text. It is not split into
                    // statements here.
                    command.CommandText = File.ReadAllText(scriptPath);
                    command.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Returns an already opened connection, and the caller is responsible for disposing it.
        /// </summary>
        private static SQLiteConnection CreateSQLiteConnection(string databasePath) {
            SQLiteConnectionStringBuilder sql = new SQLiteConnectionStringBuilder();
            // The connection string sets only the data source.
            sql.DataSource = Path.GetFullPath(databasePath);
            SQLiteConnection sqlite = new SQLiteConnection(sql.ToString());
            sqlite.Open();
            return sqlite;
        }
        private static string GetFromResources(string resourceName) {
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            try {
                System.IO.Stream textStream = currentAssembly.GetManifestResourceStream(resourceName);
                // GetManifestResourceStream returns null for an unknown resource name. The
                // exception thrown here is caught below and wrapped.
                if (textStream == null) {
                    throw new InvalidOperationException("Can't read resource");
                }

                using (System.IO.StreamReader sr3 = new System.IO.StreamReader(textStream)) {
                    return sr3.ReadToEnd();
                }
            }
            catch (Exception ex) {
                // Every failure is rethrown as an InvalidOperationException carrying the resource
                // name and the original exception text.
                throw new InvalidOperationException("Error retrieving from Resources. Tried '" + resourceName + "'\r\n" + ex.ToString());
            }
        }
        #endregion
    }
}
