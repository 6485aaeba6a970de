using System.Diagnostics;
using System.IO;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.Diagnostics.Tracking;
using Xunit;

namespace Tests
{
    public class LoggingTests
    {
        [Fact]
        public void WritesTemplatesAndFormatsAboveMinLevelOnly()
        {
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            Trace.Listeners.Add(listener);
            LogLevel old = LogManager.MinLevel;
            try
            {
                LogManager.MinLevel = LogLevel.Info;
                Logger log = LogManager.GetCurrentClassLogger();
                Assert.Equal(typeof(LoggingTests).FullName, log.Name);
                log.Info("{Category:l}: {TraceMessage:l}", "Cat", "hello");
                log.Log(LogLevel.Error, Category.Generic, null, "Open: {0}", new object[] { "x" });
                log.Debug("hidden");
                using (ITrackerScope scope = Track.Scopes["t"].Start("M()")) scope.Check("step");
                listener.Flush();
                string text = writer.ToString();
                Assert.Contains("Cat: hello", text);
                Assert.Contains("[Generic] " + log.Name + ": Open: x", text);
                Assert.DoesNotContain("hidden", text);
            }
            finally
            {
                LogManager.MinLevel = old;
                Trace.Listeners.Remove(listener);
            }
        }
    }
}
