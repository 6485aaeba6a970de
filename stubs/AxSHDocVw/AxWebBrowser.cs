// Stand-in for the Internet Explorer control (ActiveX wrapper AxSHDocVw, COM): no HTML renderer is here, so the
// control loads the page (a file, a page embedded in a module (res:), or over HTTP), shows its text and title, gives its
// document object model (stubs/mshtml) and raises the browser's navigation and document events as the control would.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object postData)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
            this.postData = postData;
        }

        public object pDisp;
        public object uRL;
        public object flags;
        public object targetFrameName;
        public object postData;
        public object headers;
        public bool cancel;
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }

        public object pDisp;
        public object uRL;
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }

        public object pDisp;
        public object uRL;
    }

    public class DWebBrowserEvents2_TitleChangeEvent
    {
        public DWebBrowserEvents2_TitleChangeEvent(string text) { this.text = text; }

        public string text;
    }

    public class DWebBrowserEvents2_NewWindow3Event
    {
        public object ppDisp;
        public bool cancel;
        public uint dwFlags;
        public string bstrUrlContext;
        public string bstrUrl;
    }

    public class DWebBrowserEvents2_WindowSetHeightEvent { public int height; }

    public class DWebBrowserEvents2_WindowSetWidthEvent { public int width; }

    public class DWebBrowserEvents2_WindowSetTopEvent { public int top; }

    public class DWebBrowserEvents2_WindowSetLeftEvent { public int left; }

    public class DWebBrowserEvents2_WindowSetResizableEvent { public bool resizable; }

    public class DWebBrowserEvents2_WindowClosingEvent
    {
        public bool isChildWindow;
        public bool cancel;
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
    public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
    public delegate void DWebBrowserEvents2_NewWindow3EventHandler(object sender, DWebBrowserEvents2_NewWindow3Event e);
    public delegate void DWebBrowserEvents2_WindowSetHeightEventHandler(object sender, DWebBrowserEvents2_WindowSetHeightEvent e);
    public delegate void DWebBrowserEvents2_WindowSetWidthEventHandler(object sender, DWebBrowserEvents2_WindowSetWidthEvent e);
    public delegate void DWebBrowserEvents2_WindowSetTopEventHandler(object sender, DWebBrowserEvents2_WindowSetTopEvent e);
    public delegate void DWebBrowserEvents2_WindowSetLeftEventHandler(object sender, DWebBrowserEvents2_WindowSetLeftEvent e);
    public delegate void DWebBrowserEvents2_WindowSetResizableEventHandler(object sender, DWebBrowserEvents2_WindowSetResizableEvent e);
    public delegate void DWebBrowserEvents2_WindowClosingEventHandler(object sender, DWebBrowserEvents2_WindowClosingEvent e);

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private readonly Label _view = new Label { AutoSize = false, Dock = DockStyle.Fill, Padding = new Padding(8), BackColor = System.Drawing.SystemColors.Window };

        public AxWebBrowser()
        {
            Controls.Add(_view);
            LocationURL = "about:blank";
            Document = new mshtml.HTMLDocumentClass(string.Empty, LocationURL, Navigate, Post);
        }

        private int _navigations;

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
        public event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
        public event DWebBrowserEvents2_WindowSetHeightEventHandler WindowSetHeight;
        public event DWebBrowserEvents2_WindowSetWidthEventHandler WindowSetWidth;
        public event DWebBrowserEvents2_WindowSetTopEventHandler WindowSetTop;
        public event DWebBrowserEvents2_WindowSetLeftEventHandler WindowSetLeft;
        public event DWebBrowserEvents2_WindowSetResizableEventHandler WindowSetResizable;
        public event DWebBrowserEvents2_WindowClosingEventHandler WindowClosing;

        public AxHost.State OcxState { get; set; }

        public bool RegisterAsBrowser { get; set; }

        public bool Silent { get; set; }

        /// <summary>
        /// The automation object of the browser (this control).
        /// </summary>
        public object Application { get { return this; } }

        public string LocationURL { get; private set; }

        public string LocationName { get; private set; }

        /// <summary>
        /// The page as loaded (markup).
        /// </summary>
        public string DocumentText { get; private set; }

        /// <summary>
        /// The document object model of the page (mshtml.HTMLDocument).
        /// </summary>
        public object Document { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Navigate(string url)
        {
            object target = url;
            Navigate2(ref target);
        }

        private void Post(string url, byte[] postData)
        {
            object target = url, data = postData, none = null;
            Navigate2(ref target, ref none, ref none, ref data, ref none);
        }

        public void Navigate2(ref object URL)
        {
            object none = null;
            Navigate2(ref URL, ref none, ref none, ref none, ref none);
        }

        /// <summary>
        /// Loads the page: "about:blank", a file (path or file: URL) or an HTTP(S) URL (posting the data where given).
        /// A page that cannot be had shows the error as its text. A navigation started by a handler of BeforeNavigate2
        /// takes the place of the one the event was raised for, as in the browser.
        /// </summary>
        public void Navigate2(ref object URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            string url = Convert.ToString(URL);
            DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event(this, url, postData);
            int navigation = ++_navigations;
            if (BeforeNavigate2 != null)
            {
                BeforeNavigate2(this, before);
                if (before.cancel || navigation != _navigations)
                {
                    return;
                }
            }
            string html;
            try
            {
                html = Load(url, postData as string ?? (postData is byte[] ? System.Text.Encoding.UTF8.GetString((byte[])postData) : null));
            }
            catch (Exception ex)
            {
                html = "<html><head><title>" + url + "</title></head><body>" + ex.Message + "</body></html>";
            }
            LocationURL = url;
            DocumentText = html;
            Document = new mshtml.HTMLDocumentClass(html, url, Navigate, Post);
            Match title = Regex.Match(html, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            LocationName = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : url;
            _view.Text = Text(html);
            if (NavigateComplete2 != null)
            {
                NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, url));
            }
            if (TitleChange != null)
            {
                TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent(LocationName));
            }
            if (DocumentComplete != null)
            {
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, url));
            }
        }

        public void Refresh2()
        {
            Navigate(LocationURL);
        }

        private static string Load(string url, string postData)
        {
            if (url == "about:blank" || string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile)
            {
                return File.ReadAllText(uri != null && uri.IsFile ? uri.LocalPath : url);
            }
            if (uri.Scheme == "res")
            {
                return LoadResource(Uri.UnescapeDataString(uri.AbsolutePath));
            }
            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                return postData != null ? client.UploadString(uri, postData) : client.DownloadString(uri);
            }
        }

        /// <summary>
        /// A page embedded in a module, "res://module/name": the module is the longest leading part of the path that is a
        /// file (an assembly), the rest names its manifest resource.
        /// </summary>
        private static string LoadResource(string path)
        {
            int end = path.Length;
            while (end > 0 && !File.Exists(path.Substring(0, end)))
            {
                end--;
            }
            if (end == 0)
            {
                throw new FileNotFoundException("No module holds the page.", path);
            }
            using (Stream stream = Assembly.LoadFrom(path.Substring(0, end)).GetManifestResourceStream(path.Substring(end).TrimStart('/')))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("The module holds no such page.", path);
                }
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static string Text(string html)
        {
            string body = Regex.Replace(html, "<(script|style|head)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            body = Regex.Replace(body, "<br\\s*/?>|</p>|</div>|</h\\d>|</li>", "\r\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(body, "<[^>]+>", "")).Trim();
        }
    }
}
