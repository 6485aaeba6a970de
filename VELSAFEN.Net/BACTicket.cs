using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace VELSAFEN.Net
{
    public enum BACMonitorTraceLevel
    {
        Fatal,
        Error,
        DataError,
        Information,
        NORMAL,
        High,
        AllTraces,
        Entry,
        exception,
        verbose
    }

    /// <summary>
    /// Collects the trace of a banking job: entries up to <see cref="BACMonitorTraceLevel.NORMAL"/> always, the more
    /// detailed levels (High, AllTraces, Entry) only while <see cref="IsExtendedTraceOn"/> is set.
    /// </summary>
    public class BACTicket
    {
        private readonly StringBuilder log = new StringBuilder();

        public bool IsExtendedTraceOn { get; set; }

        /// <summary>Recorded bank answers that replace the live ones, or null.</summary>
        public BACTicketSimulation Simulation { get; set; }

        public string LogText
        {
            get { lock (log) return log.ToString(); }
        }

        public void Clear()
        {
            lock (log) log.Clear();
        }

        public void Trace(BACMonitorTraceLevel level, string text)
        {
            Trace(level, text, (string)null);
        }

        public void Trace(BACMonitorTraceLevel level, string text, Exception error)
        {
            Trace(level, error == null ? text : text + Environment.NewLine + error.GetType().FullName + ": " + error.Message, (string)null);
        }

        public void Trace(BACMonitorTraceLevel level, string text, string category)
        {
            if (level > BACMonitorTraceLevel.NORMAL && !IsExtendedTraceOn)
                return;
            lock (log)
            {
                log.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)).Append(' ').Append(level);
                if (!string.IsNullOrEmpty(category))
                    log.Append(" [").Append(category).Append(']');
                log.Append(": ").Append(text).Append(Environment.NewLine);
            }
        }

        /// <summary>Traces a message in its FinTS text, the PIN and TAN of its signatures masked.</summary>
        public void TraceMessage(BACMessage message, string title)
        {
            string text = message.ToString();
            foreach (BACSignature signature in message.Signatures)
                if (signature.SignatureValueSegment != null)
                    foreach (string secret in new[] { signature.SignatureValueSegment.GetDEString(Tools.DE_HNSHA5, 1), signature.SignatureValueSegment.GetDEString(Tools.DE_HNSHA5, 2) })
                        if (!string.IsNullOrEmpty(secret))
                            text = text.Replace(":" + secret, ":" + new string('*', secret.Length)).Replace("+" + secret, "+" + new string('*', secret.Length));
            Trace(BACMonitorTraceLevel.Information, title + ": " + text, "MESSAGE");
        }
    }

    /// <summary>Recorded bank answers, handed out one after the other in place of the bank's.</summary>
    public class BACTicketSimulation
    {
        private readonly List<byte[]> responses = new List<byte[]>();
        private int next = -1;

        public List<byte[]> Responses
        {
            get { return responses; }
        }

        /// <summary>The answer selected for the next request, or null.</summary>
        public byte[] NextResponseData
        {
            get { return next >= 0 && next < responses.Count ? responses[next] : null; }
        }

        /// <summary>Selects the next recorded answer (or, with <paramref name="repeat"/>, keeps the current one).</summary>
        public void SelectNextResponse(bool repeat)
        {
            if (!repeat || next < 0)
                next++;
        }

        /// <summary>Skips the answers of the current exchange: the next request takes the next answer.</summary>
        public void SkipUntilNextResponse()
        {
            next++;
        }
    }

    public static class BACTrace
    {
        /// <summary>Indents XML for the trace; text that is no XML comes back as it is.</summary>
        public static string TransformXml(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                StringWriter writer = new StringWriter(CultureInfo.InvariantCulture);
                using (XmlTextWriter xw = new XmlTextWriter(writer) { Formatting = Formatting.Indented })
                    doc.Save(xw);
                return writer.ToString();
            }
            catch (XmlException)
            {
                return xml;
            }
        }
    }

    /// <summary>The process-wide banking settings: the trace ticket and the provider of user dialogs (TAN input).</summary>
    public static class BACBanking
    {
        private static BACDialogDataProvider dialogDataProvider = new BACDialogDataProvider();

        public static BACTicket Ticket { get; set; }

        public static BACDialogDataProvider DialogDataProvider
        {
            get { return dialogDataProvider; }
            set { dialogDataProvider = value; }
        }
    }

    /// <summary>Options of the banking library: appSettings of the program's .config, overridable by <see cref="SetOption"/>.</summary>
    public static class BACConfig
    {
        private static readonly Dictionary<string, string> options = new Dictionary<string, string>();

        public static string GetOption(string name)
        {
            lock (options)
            {
                string value;
                if (options.TryGetValue(name, out value))
                    return value;
            }
            return System.Configuration.ConfigurationManager.AppSettings[name];
        }

        public static void SetOption(string name, string value)
        {
            lock (options)
                options[name] = value;
        }

        /// <summary>Options of the CommerzbankScraper: "false" lets the statement keep the site's own period; "true" filters (or logs) bookings out of date order.</summary>
        public static string CommerzbankScraperRestrictHKKAZInterval { get { return GetOption("CommerzbankScraperRestrictHKKAZInterval"); } }

        public static string CommerzbankScraperFilterDuplicateTransactions { get { return GetOption("CommerzbankScraperFilterDuplicateTransactions"); } }

        public static string CommerzbankScraperLogDuplicateTransactions { get { return GetOption("CommerzbankScraperLogDuplicateTransactions"); } }

        /// <summary>The timeout of web requests in milliseconds (option "Timeout", 100 seconds if not set).</summary>
        public static int Timeout
        {
            get
            {
                int value;
                return int.TryParse(GetOption("Timeout"), out value) ? value : 100000;
            }
        }

        /// <summary>Whether card turnover is read from the billed statements only (option "DKBCreditCardBilled").</summary>
        public static bool DKBCreditCardBilled
        {
            get { return string.Equals(GetOption("DKBCreditCardBilled"), "true", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>Whether the library runs inside the online service (option "RunningOnService").</summary>
        public static bool RunningOnService
        {
            get { return string.Equals(GetOption("RunningOnService"), "true", StringComparison.OrdinalIgnoreCase); }
        }
    }
}
