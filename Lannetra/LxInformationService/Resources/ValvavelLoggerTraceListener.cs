using System;
using System.Diagnostics;
using System.Globalization;
using Valvavel.Core.Diagnostics.Logging;
using Microsoft.Owin.Logging;

namespace Lannetra.LxInformationService.Resources
{
    public class ValvavelLoggerTraceListener : TraceListener
    {
        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.TraceEvent(TraceEventCache, String, TraceEventType, Int32)"/>.</summary>
        private const string MessagelessTraceEventMessageTemplate = "{TraceSource:l} {TraceEventType}: {TraceEventId}";

        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.Write(string)"/>.</summary>
        private const string MesageMessageTemplate = "{TraceMessage:l}";

        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.Write(string, string)"/>.</summary>
        private const string MessageWithCategoryMessageTemplate = "{Category:l}: {TraceMessage:l}";

        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.Fail(string)"/>.</summary>
        private const string FailMessageTemplate = "Fail: {TraceMessage:l}";

        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.Fail(string, string)"/>.</summary>
        private const string DetailedFailMessageTemplate = "Fail: {TraceMessage:l} {FailDetails:l}";

        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        private static readonly LogLevel FailLevel = LogLevel.Fatal;
        private static readonly LogLevel DefaultLogLevel = LogLevel.Debug;



        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.TraceData(TraceEventCache, String, TraceEventType, Int32, Object)"/> and <see cref="TraceListener.TraceData(TraceEventCache, String, TraceEventType, Int32, Object[])"/>.</summary>
        private static readonly string TraceDataMessageTemplate = "{TraceSource:l} {TraceEventType}: {TraceEventId} :" + Environment.NewLine + "{TraceData:l}";

        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.TraceEvent(TraceEventCache, String, TraceEventType, Int32, String)"/> and <see cref="TraceListener.TraceEvent(TraceEventCache, String, TraceEventType, Int32, String, Object[])"/>.</summary>
        private static readonly string TraceEventMessageTemplate = "{TraceSource:l} {TraceEventType}: {TraceEventId} :" + Environment.NewLine + "{TraceMessage:l}";

        /// <summary>Intended for internal use only, the required message template for <see cref="TraceListener.TraceTransfer"/>.</summary>
        private static readonly string TraceTransferMessageTemplate = "{TraceSource:l} {TraceEventType}: {TraceEventId} :" + Environment.NewLine + "{TraceMessage:l}, relatedActivityId={RelatedActivityId}";

        /// <summary>Create a new instance of <see cref="ValvavelLoggerTraceListener" />.</summary>
        public ValvavelLoggerTraceListener()
        {
            // empty
        }

        /// <summary>Create a new instance of <see cref="ValvavelLoggerTraceListener" />.</summary>
        public ValvavelLoggerTraceListener(ILogger logger)
        {
            // empty
        }

        /// <summary>Create a new instance of <see cref="ValvavelLoggerTraceListener" />.</summary>
        public ValvavelLoggerTraceListener(string context)
        {
            // empty
        }

        /// <inheritdoc />
        public override bool IsThreadSafe
        {
            get { return true; }
        }

        /// <summary>
        /// Writes a message to the logger.
        /// </summary>
        /// <param name="message">A message.</param>
        public override void Write(string message)
        {
            ValvavelLogger.Log(DefaultLogLevel,MesageMessageTemplate, message);
        }

        /// <summary>
        /// Writes a message and its category to the logger.
        /// </summary>
        /// <param name="message">A message.</param>
        /// <param name="category">A category.</param>
        public override void Write(string message, string category)
        {
            ValvavelLogger.Log(DefaultLogLevel, MessageWithCategoryMessageTemplate, category, message);
        }

        /// <summary>
        /// Writes a message to the logger.
        /// </summary>
        /// <param name="message">A message.</param>
        public override void WriteLine(string message)
        {
            this.Write(message);
        }

        /// <summary>
        /// Writes a message and its category to the logger.
        /// </summary>
        /// <param name="message">A message.</param>
        /// <param name="category">A category.</param>
        public override void WriteLine(string message, string category)
        {
            this.Write(message, category);
        }

        /// <summary>
        /// Emits an error message.
        /// </summary>
        /// <param name="message">A message to emit.</param>
        public override void Fail(string message)
        {
            ValvavelLogger.Log(FailLevel, FailMessageTemplate, message);

        }

        /// <summary>
        /// Emits an error message and a detailed error message.
        /// </summary>
        /// <param name="message">A message to emit.</param>
        /// <param name="detailMessage">A detailed message to emit.</param>
        public override void Fail(string message, string detailMessage)
        {
            ValvavelLogger.Log(FailLevel, DetailedFailMessageTemplate, message, detailMessage);
        }

        /// <inheritdoc />
        public override void Close()
        {
            base.Close();
        }

        /// <inheritdoc />
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            this.WriteEvent(eventCache, eventType, TraceDataMessageTemplate, source, eventType, id, data);
        }

        /// <inheritdoc />
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
        {
            this.WriteEvent(eventCache, eventType, TraceDataMessageTemplate, source, eventType, id, data);
        }

        /// <inheritdoc />
        public override void TraceTransfer(TraceEventCache eventCache, string source, int id, string message, Guid relatedActivityId)
        {
            this.WriteEvent(eventCache, TraceEventType.Transfer, TraceTransferMessageTemplate, source, TraceEventType.Transfer, id, message, relatedActivityId);
        }

        /// <inheritdoc />
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            this.WriteEvent(eventCache, eventType, MessagelessTraceEventMessageTemplate, source, eventType, id);
        }

        /// <inheritdoc />
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            this.WriteEvent(eventCache, eventType, TraceEventMessageTemplate, source, eventType, id, message);
        }

        /// <inheritdoc />
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            this.TraceEvent(eventCache, source, eventType, id, string.Format(CultureInfo.InvariantCulture, format, (args ?? new object[0])));
        }

        /// <summary>
        /// Writes an event to the log.
        /// </summary>
        /// <param name="eventCache"></param>
        /// <param name="eventType"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        private void WriteEvent(TraceEventCache eventCache, TraceEventType eventType, string messageTemplate, params object[] propertyValues)
        {
            LogLevel evtType = ToLogEventLevel(eventType);
            ValvavelLogger.Log(evtType, messageTemplate, propertyValues);
        }

        internal static LogLevel ToLogEventLevel(TraceEventType eventType)
        {
            switch (eventType)
            {
                case TraceEventType.Critical:
                    return LogLevel.Fatal;
                case TraceEventType.Error:
                    return LogLevel.Error;
                case TraceEventType.Information:
                    return LogLevel.Info;
                case TraceEventType.Warning:
                    return LogLevel.Warn;
                case TraceEventType.Verbose:
                    return LogLevel.Trace;
                default:
                    return LogLevel.Debug;
            }
        }



    }
}
