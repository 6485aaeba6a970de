// Own code (not in stubs/, as it implements 035's ILxHtmlControl, which is in Library): the managed stand-in of the native
// HTML host control (coclass of the LxHtmlCtl type library), which AxLxHtmlControl (045) hosts where AxHost can't create
// ActiveX controls (Mono off Windows). The page is shown through the browser stand-in of stubs/AxSHDocVw (text and title,
// no renderer); its navigation and document events go to the advised DLxHtmlControlEvents sinks as the control raises them.
// The page's document and its elements come from the browser stand-in's document object model (stubs/mshtml); there
// are no frames and no script engine here: RunScript and the members of other frames throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LxHtmlCtl
{
    public class LxHtmlControl : Control, ILxHtmlControl
    {
        private readonly AxSHDocVw.AxWebBrowser _browser = new AxSHDocVw.AxWebBrowser { Dock = DockStyle.Fill };
        private readonly List<DLxHtmlControlEvents> _sinks = new List<DLxHtmlControlEvents>();
        private readonly Dictionary<string, object> _namedItems = new Dictionary<string, object>();
        private int _raisingDocumentComplete;

        public LxHtmlControl()
        {
            Controls.Add(_browser);
            _browser.BeforeNavigate2 += (sender, e) =>
            {
                object flags = e.flags, frame = e.targetFrameName, headers = e.headers;
                foreach (DLxHtmlControlEvents sink in _sinks.ToArray())
                    sink.OnBeforeNavigate2(e.pDisp, ref e.uRL, ref flags, ref frame, ref e.postData, ref headers, ref e.cancel);
            };
            _browser.NavigateComplete2 += (sender, e) =>
            {
                foreach (DLxHtmlControlEvents sink in _sinks.ToArray())
                    sink.OnNavigateComplete2(e.pDisp, ref e.uRL);
            };
            _browser.TitleChange += (sender, e) =>
            {
                foreach (DLxHtmlControlEvents sink in _sinks.ToArray())
                    sink.OnTitleChange(e.text);
            };
            _browser.DocumentComplete += (sender, e) =>
            {
                _raisingDocumentComplete++;
                try
                {
                    foreach (DLxHtmlControlEvents sink in _sinks.ToArray())
                        sink.OnDocumentComplete(e.pDisp, ref e.uRL, true);
                }
                finally
                {
                    _raisingDocumentComplete--;
                }
            };
        }

        /// <summary>
        /// Connects an event sink (what the connection point of the native control does).
        /// </summary>
        public void Advise(DLxHtmlControlEvents sink)
        {
            _sinks.Add(sink);
        }

        public void Unadvise(DLxHtmlControlEvents sink)
        {
            _sinks.Remove(sink);
        }

        /// <summary>
        /// The objects added for the page's scripts, by name.
        /// </summary>
        public IDictionary<string, object> NamedItems { get { return _namedItems; } }

        public object WebBrowser { get { return _browser; } }

        public object HtmlDocument { get { return _browser.Document; } }

        public string HTMLString { get; set; }

        public string HTMLFile { get; set; }

        public string XMLFile { get; set; }

        public string XSLFile { get; set; }

        public object XMLDoc { get; set; }

        public object XSLDoc { get; set; }

        public uint DocHostFlags { get; set; }

        public DOCHOSTUIDBLCLKFLAGS DocHostDoubleClickFlags { get; set; }

        public string BaseHref { get; set; }

        public string HostCss { get; set; }

        public string HostNS { get; set; }

        public bool EnableContextMenu { get; set; }

        public bool EnableF5Refresh { get; set; }

        public string OptionKeyPath { get; set; }

        public string MsgBoxTitle { get; set; }

        public int ContentWidth { get { return _browser.PreferredSize.Width; } }

        public int ContentHeight { get { return _browser.PreferredSize.Height; } }

        public object get_HtmlDocumentEx(string bstrFrame)
        {
            if (!string.IsNullOrEmpty(bstrFrame))
            {
                throw new NotSupportedException("The HTML control stand-in has no frames.");
            }
            return _browser.Document;
        }

        public object get_HtmlElement(string bstrName)
        {
            return get_HtmlElementEx(string.Empty, bstrName);
        }

        /// <summary>
        /// The element of that id in the page (the top frame), or null.
        /// </summary>
        public object get_HtmlElementEx(string bstrFrame, string bstrName)
        {
            return ((mshtml.HTMLDocument)get_HtmlDocumentEx(bstrFrame)).getElementById(bstrName);
        }

        /// <summary>
        /// Shows HTMLFile, or else HTMLString (through a temporary file, as the browser loads pages only). A page shown
        /// from a handler of the document-complete event is loaded after the handler returns, as the browser navigates
        /// asynchronously (the handler's own state after the call is then in place).
        /// </summary>
        public void ShowContent()
        {
            string url = HTMLFile;
            if (string.IsNullOrEmpty(url) && HTMLString != null)
            {
                url = Path.Combine(Path.GetTempPath(), "LxHtmlControl" + GetHashCode() + ".html");
                File.WriteAllText(url, HTMLString);
            }
            string target = string.IsNullOrEmpty(url) ? "about:blank" : url;
            if (_raisingDocumentComplete > 0 && IsHandleCreated)
                BeginInvoke((Action)(() => _browser.Navigate(target)));
            else
                _browser.Navigate(target);
        }

        public void AddNamedItem(object pDisp, string bstrName, object pItem, bool vbConnect)
        {
            _namedItems[bstrName] = pItem;
        }

        public void RemoveNamedItem(object pDisp, string bstrName)
        {
            _namedItems.Remove(bstrName);
        }

        public void AddTypeLib(object pDisp, object typeLib)
        {
        }

        public void AddTypeLib2(object pDisp, int hInstance, int dwResID)
        {
        }

        public object RunScript(object pDisp, string bstrFunctionName, object varArgument)
        {
            throw new NotSupportedException("The HTML control stand-in has no script engine.");
        }

        public object RunScript2(object pDisp, string bstrFunctionName, object[] saArguments)
        {
            throw new NotSupportedException("The HTML control stand-in has no script engine.");
        }

        public void ResizeToContent(RESIZETOCONTENTFLAGS resizeToContent)
        {
            if ((resizeToContent & RESIZETOCONTENTFLAGS.RTC_WIDTH) != 0)
                Width = ContentWidth;
            if ((resizeToContent & RESIZETOCONTENTFLAGS.RTC_HEIGHT) != 0)
                Height = ContentHeight;
        }

        public void SetParam(object vSelect, object vValue)
        {
            throw new NotSupportedException("The HTML control stand-in has no parameters.");
        }

        public object GetParam(object vSelect)
        {
            throw new NotSupportedException("The HTML control stand-in has no parameters.");
        }

        public object GetSysColorXML(string bstrSaveTo)
        {
            throw new NotSupportedException("The HTML control stand-in has no system colour table.");
        }

        public string GetSysColor(int lIndex)
        {
            throw new NotSupportedException("The HTML control stand-in has no system colour table.");
        }
    }
}
