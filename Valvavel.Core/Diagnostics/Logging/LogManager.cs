using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Valvavel.Core.Diagnostics.Logging
{
    /// <summary>
    /// Hands out one named <see cref="Logger"/> per name; entries go to <see cref="System.Diagnostics.Trace"/>
    /// when they reach <see cref="MinLevel"/>.
    /// </summary>
    public static class LogManager
    {
        private static readonly ConcurrentDictionary<string, Logger> Loggers = new ConcurrentDictionary<string, Logger>();

        /// <summary>Lowest level that is written; the environment variable VALVAVEL_LOGLEVEL sets it at start.</summary>
        public static LogLevel MinLevel { get; set; } = ReadMinLevel();

        /// <summary>Logger named after the class that calls this method.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger GetCurrentClassLogger()
        {
            Type caller = new StackFrame(1, false).GetMethod()?.DeclaringType;
            return GetLogger(caller?.FullName ?? "Default");
        }

        public static Logger GetLogger(string name)
        {
            return Loggers.GetOrAdd(name ?? string.Empty, n => new Logger(n));
        }

        public static Logger GetLogger(Type type)
        {
            return GetLogger(type?.FullName);
        }

        private static LogLevel ReadMinLevel()
        {
            LogLevel level;
            return Enum.TryParse(Environment.GetEnvironmentVariable("VALVAVEL_LOGLEVEL"), true, out level) ? level : LogLevel.Info;
        }
    }
}
