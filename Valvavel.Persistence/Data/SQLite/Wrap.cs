using System;
using Mono.Data.Sqlite;

namespace Valvavel.Persistence.Data.SQLite
{
    /// <summary>
    /// Turns the engine's own exceptions into <see cref="SQLiteException"/>.
    /// </summary>
    internal static class Wrap
    {
        public static T Run<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch (SqliteException e)
            {
                throw new SQLiteException(e.Message, e);
            }
        }

        public static void Run(Action action) => Run(() => { action(); return 0; });
    }
}
