namespace Valvavel.Core.Diagnostics.Logging
{
    /// <summary>
    /// Severity of a log entry, lowest first; <see cref="Off"/> writes nothing.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off
    }
}
