using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Valvavel.Core.Diagnostics.Logging
{
    /// <summary>
    /// Named logger. Messages are composite formats ("{0}") or message templates ("{Name:l}"): holes are filled in order
    /// from the arguments. Entries at or above <see cref="LogManager.MinLevel"/> go to <see cref="System.Diagnostics.Trace"/>.
    /// </summary>
    public class Logger
    {
        private static readonly Regex NamedHole = new Regex(@"\{([A-Za-z_][A-Za-z0-9_]*)(?::[^}]*)?\}");

        [ThreadStatic]
        private static bool writing;

        public Logger(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public bool IsEnabled(LogLevel level)
        {
            return level != LogLevel.Off && level >= LogManager.MinLevel;
        }

        public void Log(LogLevel level, string message, params object[] args) { Write(level, null, null, null, message, args); }
        public void Log(LogLevel level, Category category, string message, params object[] args) { Write(level, category, null, null, message, args); }
        public void Log(LogLevel level, Category category, Exception exception, string message, params object[] args) { Write(level, category, exception, null, message, args); }
        public void Log(LogLevel level, Exception exception, string message, params object[] args) { Write(level, null, exception, null, message, args); }

        public void Trace(string message, params object[] args) { Write(LogLevel.Trace, null, null, null, message, args); }
        public void Trace(Exception exception, string message, params object[] args) { Write(LogLevel.Trace, null, exception, null, message, args); }
        public void Trace(IFormatProvider provider, string message, params object[] args) { Write(LogLevel.Trace, null, null, provider, message, args); }
        public void Trace(Category category, Exception exception, string message, params object[] args) { Write(LogLevel.Trace, category, exception, null, message, args); }

        public void Debug(string message, params object[] args) { Write(LogLevel.Debug, null, null, null, message, args); }
        public void Debug(Exception exception, string message, params object[] args) { Write(LogLevel.Debug, null, exception, null, message, args); }
        public void Debug(IFormatProvider provider, string message, params object[] args) { Write(LogLevel.Debug, null, null, provider, message, args); }
        public void Debug(Category category, Exception exception, string message, params object[] args) { Write(LogLevel.Debug, category, exception, null, message, args); }

        public void Info(string message, params object[] args) { Write(LogLevel.Info, null, null, null, message, args); }
        public void Info(Exception exception, string message, params object[] args) { Write(LogLevel.Info, null, exception, null, message, args); }
        public void Info(IFormatProvider provider, string message, params object[] args) { Write(LogLevel.Info, null, null, provider, message, args); }
        public void Info(Category category, Exception exception, string message, params object[] args) { Write(LogLevel.Info, category, exception, null, message, args); }

        public void Warn(string message, params object[] args) { Write(LogLevel.Warn, null, null, null, message, args); }
        public void Warn(Exception exception, string message, params object[] args) { Write(LogLevel.Warn, null, exception, null, message, args); }
        public void Warn(IFormatProvider provider, string message, params object[] args) { Write(LogLevel.Warn, null, null, provider, message, args); }
        public void Warn(Category category, Exception exception, string message, params object[] args) { Write(LogLevel.Warn, category, exception, null, message, args); }

        public void Error(string message, params object[] args) { Write(LogLevel.Error, null, null, null, message, args); }
        public void Error(Exception exception, string message, params object[] args) { Write(LogLevel.Error, null, exception, null, message, args); }
        public void Error(IFormatProvider provider, string message, params object[] args) { Write(LogLevel.Error, null, null, provider, message, args); }
        public void Error(Category category, Exception exception, string message, params object[] args) { Write(LogLevel.Error, category, exception, null, message, args); }

        public void Fatal(string message, params object[] args) { Write(LogLevel.Fatal, null, null, null, message, args); }
        public void Fatal(Exception exception, string message, params object[] args) { Write(LogLevel.Fatal, null, exception, null, message, args); }
        public void Fatal(IFormatProvider provider, string message, params object[] args) { Write(LogLevel.Fatal, null, null, provider, message, args); }
        public void Fatal(Category category, Exception exception, string message, params object[] args) { Write(LogLevel.Fatal, category, exception, null, message, args); }

        /// <summary>Fills the holes of <paramref name="message"/> in order from <paramref name="args"/>.</summary>
        public static string Format(IFormatProvider provider, string message, object[] args)
        {
            if (message == null || args == null || args.Length == 0)
                return message ?? string.Empty;
            int next = 0;
            string composite = NamedHole.Replace(message, m => "{" + next++ + "}");
            try
            {
                return string.Format(provider ?? CultureInfo.InvariantCulture, composite, args);
            }
            catch (FormatException)
            {
                return message + " " + string.Join(", ", args);
            }
        }

        private void Write(LogLevel level, Category? category, Exception exception, IFormatProvider provider, string message, object[] args)
        {
            // A listener that logs again would recurse; such inner entries are dropped.
            if (!IsEnabled(level) || writing)
                return;
            writing = true;
            try
            {
                string text = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}: {4}",
                    DateTime.Now, level.ToString().ToUpperInvariant(), category.HasValue ? "[" + category.Value + "] " : string.Empty,
                    Name, Format(provider, message, args));
                if (exception != null)
                    text += Environment.NewLine + exception;
                System.Diagnostics.Trace.WriteLine(text);
            }
            finally
            {
                writing = false;
            }
        }
    }
}
