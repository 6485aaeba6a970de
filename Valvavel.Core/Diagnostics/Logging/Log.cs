using System;

namespace Valvavel.Core.Diagnostics.Logging
{
    /// <summary>
    /// Static logging facade per class: writes through the logger named after <typeparamref name="T"/>.
    /// </summary>
    public static class Log<T>
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(T));

        public static void Debug(string message) { Logger.Debug(message); }
        public static void Info(string message) { Logger.Info(message); }
        public static void Warn(string message) { Logger.Warn(message); }
        public static void Error(string message) { Logger.Error(message); }
        public static void Error(string message, Exception exception) { Logger.Error(exception, message); }
    }
}
