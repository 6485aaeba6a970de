/*
 * Prints or previews an HTML string through a WinForms WebBrowser while temporarily replacing the
 * Internet Explorer page-setup header and footer in the current user's registry. Setting
 * DocumentText starts the load. DocumentCompleted then saves the current header and footer, writes
 * the report values, opens the dialog and disposes the browser. Disposal schedules a delayed
 * restore. The saved values and the timer live in static fields shared by every call.
 */
namespace EBalanceWriter.Html
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    using EBalanceCommon.Tools;

    using EBalanceData;

    public class HtmlHelper
    {
        /// <summary>
        /// Keeps the one-shot restore timer referenced until RestorePageSetupRegistry disposes it;
        /// each browser disposal replaces it.
        /// </summary>
        private static System.Threading.Timer _timer;

        private static string _header;

        private static string _footer;

        public static void Print(string content)
        {
            var webBrowser = new WebBrowser();
            // Due time 1000 and period -1 make the timer fire exactly once, one second after the
            // browser is disposed.
            webBrowser.Disposed += (sender, args) =>
                {
                    _timer = new System.Threading.Timer(
                        obj =>
                            {
                                RestorePageSetupRegistry();
                            },
                        null, 
                        1000, 
                        -1);
                };
            webBrowser.DocumentCompleted += (sender, args) =>
                {
                    var browser = (WebBrowser)sender;
                    // DocumentCompleted can fire before loading is complete; only the Complete
                    // state saves the registry, sets it and opens the dialog.
                    if (browser.ReadyState.Equals(WebBrowserReadyState.Complete))
                    {
                        // Get must run before Set, or the later restore would write back the
                        // report values instead of the previous ones.
                        GetPageSetupRegistry();
                        SetPageSetupRegistry();

                        browser.ShowPrintDialog();
                        // Disposing raises Disposed, which schedules the restore.
                        browser.Dispose();
                    }
                };

            webBrowser.DocumentText = content;
        }

        public static void PrintPreview(string content, Control mainForm)
        {
            // Unlike Print, the browser is attached to mainForm before loading.
            var webBrowser = new WebBrowser {Parent = mainForm};
            webBrowser.Disposed += (sender, args) =>
                {
                    _timer = new System.Threading.Timer(
                        obj =>
                            {
                                RestorePageSetupRegistry();
                            },
                        null, 
                        1000, 
                        -1);
                };
            webBrowser.DocumentCompleted += (sender, args) =>
                {
                    var browser = (WebBrowser)sender;
                    if (browser.ReadyState.Equals(WebBrowserReadyState.Complete))
                    {
                        GetPageSetupRegistry();
                        SetPageSetupRegistry();

                        browser.ShowPrintPreviewDialog();
                        browser.Dispose();
                    }
                };

            webBrowser.DocumentText = content;
        }

        private static void GetPageSetupRegistry()
        {
            _header = RegistryTool.GetEntry(false, @"Software\Microsoft\Internet Explorer\PageSetup", "header");
            _footer = RegistryTool.GetEntry(false, @"Software\Microsoft\Internet Explorer\PageSetup", "footer");
        }

        private static void SetPageSetupRegistry()
        {
            RegistryTool.SetEntry(
                false, 
                @"Software\Microsoft\Internet Explorer\PageSetup", 
                "header", 
                BasicData.ReportTitle);
            // The footer is the application name followed by the page-setup codes &b and &p.
            RegistryTool.SetEntry(
                false, 
                @"Software\Microsoft\Internet Explorer\PageSetup", 
                "footer", 
                string.Format("{0}&b&p", BasicData.Application));
        }

        private static void RestorePageSetupRegistry()
        {
            RegistryTool.SetEntry(false, @"Software\Microsoft\Internet Explorer\PageSetup", "header", _header);
            RegistryTool.SetEntry(false, @"Software\Microsoft\Internet Explorer\PageSetup", "footer", _footer);
            _timer.Dispose();
        }
    }
}
