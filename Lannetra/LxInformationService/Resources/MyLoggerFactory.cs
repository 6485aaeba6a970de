/*
 * OWIN logging bridge: the factory gives OWIN a logger whose WriteCore turns trace event types
 * into Valvavel log levels and writes one text line to a shared class logger. Create ignores the
 * logger name it is given.
 */
using System;
using System.Diagnostics;
using Valvavel.Core.Diagnostics.Logging;
using Microsoft.Owin.Logging;

namespace Lannetra.LxInformationService.Resources
{
    public class MyLoggerFactory : ILoggerFactory
    {
        public ILogger Create(string name)
        {
            return new MyLogger();
        }
    }

    public class MyLogger : ILogger
    {
        /// <summary>
        /// Static, so every MyLogger created by the factory writes through the same logger
        /// instance.
        /// </summary>
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        public bool WriteCore(TraceEventType eventType, int eventId, object state, Exception exception, Func<object, Exception, string> formatter)
        {
            LogLevel level;

            // Critical and Error both map to Error; any type without a case, such as Start or
            // Stop, falls to Debug.
            switch (eventType)
            {
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    level = LogLevel.Error;
                    break;
                case TraceEventType.Information:
                    level = LogLevel.Info;
                    break;
                case TraceEventType.Warning:
                    level = LogLevel.Warn;
                    break;
                case TraceEventType.Verbose:
                    level = LogLevel.Trace;
                    break;
                default:
                    level = LogLevel.Debug;
                    break;
            }


            // Example: eventId 3 with state "ready" and no exception logs "ID:3, State: 'ready' ".
            // The stack trace is appended only for Error, not for Critical.
            if (exception == null)
            {
                ValvavelLogger.Log(level, "ID:" + eventId + ", State: '" + state + "' ");
            }
            else if (eventType == TraceEventType.Error)
                ValvavelLogger.Log(level, exception,"ID:" + eventId + ", State: '" + state + "', " + exception.GetType().Name + ": " + exception.Message + "\r\n" + exception.StackTrace);
            else
                ValvavelLogger.Log(level, exception, "ID:" + eventId + ", State: '" + state + "', " + exception.GetType().Name + ": " + exception.Message);

            // Always true, so OWIN treats every level as enabled.
            return true;
        }
    }
}
