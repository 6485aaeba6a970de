/*
 * Web API trace writer that forwards traces to the Valvavel logger. Warning, error and fatal
 * entries, plus info entries when enabled at construction, are filled in by the framework's
 * callback and logged with their message or status. All other levels log only a short Trace line
 * and do not run the callback.
 */
using System;
using System.Web.Http.Tracing;

using Valvavel.Core.Diagnostics.Logging;
using System.Net.Http;

namespace Lannetra.LxInformationService.Resources
{
    public class ValvavelLoggerTraceWriter : ITraceWriter
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        private bool _logInfoAsInfo;

        public ValvavelLoggerTraceWriter(bool logInfoAsInfo)
        {
            this._logInfoAsInfo = logInfoAsInfo;
        }

        #region ITraceWriter Members
        public void Trace(HttpRequestMessage request, string category, TraceLevel level, Action<TraceRecord> traceAction)
        {
            try
            {
                // && binds tighter than ||, so Info passes only when _logInfoAsInfo is set.
                if (level == TraceLevel.Warn || level == TraceLevel.Error || level == TraceLevel.Fatal || this._logInfoAsInfo && level == TraceLevel.Info)
                {
                    TraceRecord record = new TraceRecord(request, category, level);
                    // The framework's callback fills the message, exception, status and operation
                    // into the record.
                    traceAction(record);
                    // When there is no message but there is an exception, the exception text and
                    // stack trace take the message slot.
                    if (string.IsNullOrEmpty(record.Message) && record.Exception != null)
                    {
                        ValvavelLogger.Log(ToLogEventLevel(level), Category.Generic, record.Exception, string.Format("[Trace-{3}]{4} write cat={0} Method:{1} Message:{2}"
                            , category, request.Method.ToString(), record.Exception.Message + "\r\n" + record.Exception.StackTrace, level.ToString(), record.Kind));
                    }
                    else
                    {
                        // Without a message, the status is shown by name and number, for example
                        // "Status: NotFound(404)".
                        ValvavelLogger.Log(ToLogEventLevel(level), Category.Generic, record.Exception,string.Format("[Trace-{3}]{4} '{5}.{6}' cat={0} Method:{1} {2} "
                            , category, request.Method.ToString(), string.IsNullOrEmpty(record.Message) ? "Status: " + record.Status.ToString() + "(" + (int)record.Status + ")" : "Message: " + record.Message, 
                            level.ToString() ,record.Kind, record.Operation, record.Operator));

                        // For model validation failures the raw request body is logged at Debug,
                        // blocking until the content has been read.
                        if (!string.IsNullOrEmpty(record.Message) && record.Message.StartsWith("Model state is invalid", StringComparison.OrdinalIgnoreCase))
                        {
                            // log ModelState
                            ValvavelLogger.Debug(request.Content.ReadAsStringAsync().Result);
                        }
                    }
                }
                else
                    ValvavelLogger.Log(LogLevel.Trace, Category.Generic, string.Format("[Trace-{2}] write cat={0} Method:{1}", category, request.Method.ToString(), level.ToString()));
            }
            catch (Exception ex)
            {
                // Any error while tracing is logged and swallowed, so tracing never breaks request
                // handling.
                ValvavelLogger.Warn(ex, "Internal error in trace writer");
            }
        }
        #endregion

        /// <summary>
        /// Off maps to Off; Debug and any other level map to Debug.
        /// </summary>
        internal static LogLevel ToLogEventLevel(TraceLevel eventType)
        {
            switch (eventType)
            {
                case TraceLevel.Fatal:
                    return LogLevel.Fatal;
                case TraceLevel.Error:
                    return LogLevel.Error;
                case TraceLevel.Info:
                    return LogLevel.Info;
                case TraceLevel.Warn:
                    return LogLevel.Warn;
                case TraceLevel.Off:
                    return LogLevel.Off;
                default:
                    return LogLevel.Debug;
            }
        }
    }
}
