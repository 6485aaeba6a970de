using AxLxHtmlCtl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ActiveX wrapper of the HTML host control (045 over 035): an event of the control reaches the wrapper's
    /// .NET event through the event multicaster, and what the handler sets goes back to the control.
    /// </summary>
    public class AxLxHtmlCtlTests
    {
        [Fact]
        public void ControlEventsReachTheWrapperAndItsAnswerGoesBack()
        {
            using (var control = new AxLxHtmlControl())
            {
                string completed = null;
                control.OnDocumentComplete += (sender, e) => completed = (string)e.uRL;
                control.TranslateUrl += (sender, e) => e.pbstrURLOut = e.bstrURLIn.Replace("http:", "https:");
                var multicaster = new AxLxHtmlControlEventMulticaster(control);

                object url = "file:///tmp/page.html";
                multicaster.OnDocumentComplete(null, ref url, true);
                string translated;
                int result = 0;
                multicaster.TranslateUrl(0, "http://127.0.0.1/", out translated, ref result);

                Assert.Equal("file:///tmp/page.html", completed);
                Assert.Equal("https://127.0.0.1/", translated);
            }
        }
    }
}
