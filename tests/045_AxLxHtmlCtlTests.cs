using System.IO;
using System.Windows.Forms;
using AxLxHtmlCtl;
using Tallatix.Components.UI.Startpage;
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
    

        /// <summary>
        /// The start page's HTML page holds the wrapper; here the wrapper hosts the managed stand-in of the control, which
        /// shows the page and reports the loaded document through the wrapper's events.
        /// </summary>
        [Fact]
        public void PageShowsItsFileAndReportsTheLoadedDocument()
        {
            string file = Path.Combine(Path.GetTempPath(), "PageHZTTest.html");
            File.WriteAllText(file, "<html><head><title>Hilfe</title></head><body><p>Erste Schritte</p></body></html>");
            using (var form = new Form())
            {
                var page = new PageHZT { Dock = DockStyle.Fill };
                string loaded = null;
                page.DocumentComplete += (sender, url, disp) => loaded = url;
                form.Controls.Add(page);
                form.Show();
                page.HtmlFile = file;
                page.Refresh();

                Assert.True(page.HtmlControl.Created);
                Assert.Equal(file, loaded);
                Assert.Contains("Erste Schritte", ((AxSHDocVw.AxWebBrowser)page.HtmlControl.WebBrowser).DocumentText);
            }
        }
    }
}
