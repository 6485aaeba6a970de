// Own code: the portal window itself, missing from this part, written from its callers (PortalWindowImplementation40,
// ApplicationCallback40, HistoryList, OfflineSearchAdvice): a window with the portal's buttons, the search box and the
// browser; it keeps the history of the pages and answers the pages' callbacks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Tallatix.Common.Exceptions.Presentation;
using Tallatix.Common.HighDPI;

namespace Tallatix.Common.UI.PortalWindow
{
    public class PortalWindowForm : Form
    {
        // Ids of the context-help manager's URL table ("#hid#" stands for the help index).
        private const int UrlIDesk = 25;
        private const int UrlFaq = 28;
        private const int UrlTopThema = 29;
        private const int UrlService = 30;

        private readonly AxSHDocVw.AxWebBrowser _browser = new AxSHDocVw.AxWebBrowser();
        private readonly SuggestBox40 _searchBox = new SuggestBox40();
        private readonly PortalWindowButton _backButton = new PortalWindowButton();
        private readonly PortalWindowButton _forwardButton = new PortalWindowButton();
        private readonly PortalWindowButton _portalButton = new PortalWindowButton();
        private readonly PortalWindowButton _closeButton = new PortalWindowButton();
        private readonly Timer _exitTimer = new Timer { Interval = 100 };
        private readonly HistoryList _history;
        private readonly ApplicationCallback40 _callback;
        private LxContextHelpManagerLib.ILXContextHelpManager _contextHelpManager;
        private PortalWindowMode _mode = PortalWindowMode.Portal;
        private string _searchUrl;
        private string _portalUrl;
        private string _helpItemId;
        private string _token;
        private bool _isClosing;
        private bool _movingInHistory;
        private AdviceDialogResult _adviceResult = AdviceDialogResult.Cancel;
        private OfflineSearchAdvice _advice;

        public PortalWindowForm()
        {
            _history = new HistoryList(this);
            _callback = new ApplicationCallback40(this);
            Text = "Tallatix Portal";
            ClientSize = new Size(HighDPIHelper.GetInstance().ScaleX(900), HighDPIHelper.GetInstance().ScaleY(640));
            Panel bar = new Panel { Dock = DockStyle.Top, Width = ClientSize.Width, Height = HighDPIHelper.GetInstance().ScaleY(40), BackColor = Color.FromArgb(30, 80, 150) };
            _backButton.Text = "<";
            _forwardButton.Text = ">";
            _portalButton.Text = "Portal";
            _closeButton.Text = "X";
            _portalButton.Width = HighDPIHelper.GetInstance().ScaleX(80);
            _backButton.Location = new Point(4, 4);
            _forwardButton.Location = new Point(_backButton.Right + 2, 4);
            _portalButton.Location = new Point(_forwardButton.Right + 8, 4);
            _searchBox.Location = new Point(_portalButton.Right + 8, 10);
            _searchBox.Width = HighDPIHelper.GetInstance().ScaleX(300);
            _closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _closeButton.Location = new Point(bar.Width - _closeButton.Width - 4, 4);
            bar.Controls.AddRange(new Control[] { _backButton, _forwardButton, _portalButton, _searchBox, _closeButton });
            _browser.Dock = DockStyle.Fill;
            Controls.Add(_browser);
            Controls.Add(bar);
            _backButton.Click += (s, e) => MoveInHistory(_history.CanMoveBack ? _history.MoveBack() : null);
            _forwardButton.Click += (s, e) => MoveInHistory(_history.CanMoveForward ? _history.MoveForward() : null);
            _portalButton.Click += (s, e) => OpenBusinessPortal(_portalUrl ?? _contextHelpManager.GetUrl(20));
            _closeButton.Click += (s, e) => CloseWindowByUserAction();
            _searchBox.Search += (s, e) => StartSearchFromSearchBox();
            _browser.TitleChange += (s, e) => Text = e.text;
            _browser.DocumentComplete += BrowserDocumentComplete;
            _browser.NewWindow3 += (s, e) => OpenExternalUrl(e.bstrUrl);
            _exitTimer.Tick += ExitTimerTick;
            UpdateButtons();
        }

        /// <summary>
        /// Raised for an action of the application that a page asks for; the product carries it out.
        /// </summary>
        public event EventHandler<PortalAppActionEventArgs> AppAction;

        public bool IsClosing { get { return _isClosing; } }

        public PortalWindowMode Mode { get { return _mode; } }

        public string CurrentUrl { get { return _browser.LocationURL; } }

        public HistoryList History { get { return _history; } }

        public ApplicationCallback40 Callback { get { return _callback; } }

        public void SetContextHelpManager(LxContextHelpManagerLib.ILXContextHelpManager contextHelpManager)
        {
            _contextHelpManager = contextHelpManager;
        }

        public void OpenBusinessPortalEx(Int32 hwndOwner, string urlPortal, bool bModal, string postData)
        {
            _portalUrl = urlPortal;
            Navigate(PortalWindowMode.Portal, urlPortal, postData);
            ShowFor(hwndOwner, bModal);
        }

        public void OpenHip(Int32 parentwindow, PortalWindowMode mode, string urlPortal, string urlHip, string helpItemId)
        {
            _portalUrl = urlPortal;
            _helpItemId = helpItemId;
            Navigate(mode, urlHip.Replace("#hid#", Uri.EscapeDataString(helpItemId ?? string.Empty)), null);
            ShowFor(parentwindow, false);
        }

        public void OpenSearchWindow(Int32 parentwindow, string url, PortalWindowMode mode, string searchterm)
        {
            _searchUrl = url;
            _searchBox.Text = searchterm;
            Navigate(mode, SearchUrl(url, searchterm), null);
            ShowFor(parentwindow, false);
        }

        public void StartSearchFromSearchBox()
        {
            if (!string.IsNullOrEmpty(_searchBox.Text) && _searchUrl != null)
            {
                Navigate(PortalWindowMode.Search, SearchUrl(_searchUrl, _searchBox.Text), null);
            }
        }

        public AdviceDialogResult OpenAdviceWindow(Int32 parentwindow)
        {
            _adviceResult = AdviceDialogResult.Cancel;
            using (_advice = new OfflineSearchAdvice(this, _contextHelpManager, _callback))
            {
                _advice.OpenUrl(parentwindow, _contextHelpManager.GetUrl(UrlService).Replace("#hid#", "offline"));
            }
            _advice = null;
            return _adviceResult;
        }

        /// <summary>
        /// A help window (HIP) closes itself once the user works elsewhere.
        /// </summary>
        public void CheckAutoCloseWindow()
        {
            if (_mode == PortalWindowMode.Hip && Visible && !ContainsFocus)
            {
                CloseWindow();
            }
        }

        public void CloseWindowByUserAction()
        {
            CloseWindow();
        }

        /// <summary>
        /// Hides the window and lets the exit timer finish the closing.
        /// </summary>
        public void CloseWindow()
        {
            _isClosing = true;
            Hide();
            _exitTimer.Start();
        }

        public void ExitTimerTick(object sender, EventArgs e)
        {
            _exitTimer.Stop();
            if (_isClosing)
            {
                _history.Clear();
                _browser.Navigate("about:blank");
            }
        }

        public void DebugOut(OutputType type, string line)
        {
            if (_contextHelpManager != null && _contextHelpManager.IsDebug() != 0)
            {
                Trace.WriteLine("PortalWindow " + type + ": " + line);
            }
        }

        public void ShowException(Exception exception)
        {
            if (_contextHelpManager != null && _contextHelpManager.IsDebug() != 0)
            {
                ExceptionDialogs.ShowExceptionToDeveloper(exception);
            }
            else
            {
                ExceptionDialogs.ShowExceptionToCustomer(exception);
            }
        }

        #region Callbacks of the pages

        public void OpenExternalUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                DebugOut(OutputType.Html, "OpenExternalUrl " + url + ": " + ex.Message);
            }
        }

        public void OpenDetails(string urlDetails, string urlOpen)
        {
            Navigate(_mode, urlDetails, null);
        }

        public void OpenBusinessPortal(string url)
        {
            _portalUrl = url;
            Navigate(PortalWindowMode.Portal, url, null);
        }

        public void DoClose()
        {
            CloseWindow();
        }

        public void InvokeAppAction(string command)
        {
            if (AppAction != null)
            {
                AppAction(this, new PortalAppActionEventArgs(command));
            }
        }

        public object GetHip()
        {
            return _helpItemId;
        }

        public void RefreshPage(Int32 lCheckOnlineState)
        {
            if (lCheckOnlineState != 0 && _contextHelpManager != null)
            {
                _contextHelpManager.RefreshOnlineState();
            }
            _browser.Refresh2();
        }

        public void OpenPortalWindowIDesk(string haufeindex) { OpenIndexed(UrlIDesk, haufeindex); }

        public void OpenPortalWindowFAQ(string haufeindex) { OpenIndexed(UrlFaq, haufeindex); }

        public void OpenPortalWindowTopThema(string haufeindex) { OpenIndexed(UrlTopThema, haufeindex); }

        public void OpenPortalWindowService(string haufeindex) { OpenIndexed(UrlService, haufeindex); }

        /// <summary>
        /// Opens the product's offline help (the help file of the context help) at its start.
        /// </summary>
        public void ShowOfflineHelp()
        {
            string helpFile = _contextHelpManager != null ? _contextHelpManager.GetApplicationValue("HelpFile") : null;
            new LxHhlp10.LXHelpClass().CallHelp(Handle.ToInt32(), helpFile ?? "Tallatix.chm", 0, 0);
        }

        public void ShowAdviceClicked(bool userWantsOfflineHelp)
        {
            _adviceResult = userWantsOfflineHelp ? AdviceDialogResult.SearchOffline : AdviceDialogResult.SearchOnline;
            if (_advice != null)
            {
                _advice.Close();
            }
        }

        public void SetDialogHeight(int contentHeight, int desiredHeight)
        {
            int chrome = Height - _browser.Height;
            Height = Math.Max(Math.Min(contentHeight, desiredHeight), 100) + chrome;
        }

        public void HideHelpAndNewsClicked(Boolean hideHelpAndNews)
        {
            if (_contextHelpManager != null)
            {
                _contextHelpManager.SetApplicationValue("HideHelpAndNews", hideHelpAndNews ? "1" : "0");
            }
        }

        public Boolean IsMarkedAsRead()
        {
            return _contextHelpManager != null && _contextHelpManager.GetApplicationValue("MarkedAsRead." + _helpItemId) == "1";
        }

        public Boolean IsViewMode()
        {
            return _mode != PortalWindowMode.Portal;
        }

        public string GetToken()
        {
            return _token;
        }

        public void SetToken(string token)
        {
            _token = token;
        }

        /// <summary>
        /// The services that the pages may use: the context help and this window's callback.
        /// </summary>
        public object GetIDispatchService(string service)
        {
            switch (service)
            {
                case "ContextHelp":
                    return _contextHelpManager;
                case "ApplicationCallback":
                    return _callback;
                default:
                    return null;
            }
        }

        public void BusinessPlatformLogout()
        {
            _token = null;
            if (_portalUrl != null)
            {
                Navigate(PortalWindowMode.Portal, _portalUrl, null);
            }
        }

        #endregion

        private void OpenIndexed(int urlId, string index)
        {
            string url = _contextHelpManager.GetUrl(urlId);
            if (!string.IsNullOrEmpty(url))
            {
                Navigate(PortalWindowMode.Portal, url.Replace("#hid#", Uri.EscapeDataString(index ?? string.Empty)), null);
            }
        }

        private static string SearchUrl(string url, string searchterm)
        {
            string term = Uri.EscapeDataString(searchterm ?? string.Empty);
            return url.Contains("#searchterm#") ? url.Replace("#searchterm#", term) : url + (url.Contains("?") ? "&" : "?") + "searchterm=" + term;
        }

        private void Navigate(PortalWindowMode mode, string url, string postData)
        {
            _mode = mode;
            object target = url;
            object none = null;
            object post = string.IsNullOrEmpty(postData) ? null : postData;
            _browser.Navigate2(ref target, ref none, ref none, ref post, ref none);
        }

        private void ShowFor(Int32 ownerWindow, bool modal)
        {
            IWin32Window owner = ownerWindow != 0 ? NativeWindow.FromHandle(new IntPtr(ownerWindow)) : null;
            _isClosing = false;
            if (modal)
            {
                ShowDialog(owner);
            }
            else if (!Visible)
            {
                if (owner != null)
                {
                    Show(owner);
                }
                else
                {
                    Show();
                }
            }
            else
            {
                Activate();
            }
        }

        private void MoveInHistory(HistoryItem item)
        {
            if (item == null)
            {
                return;
            }
            _movingInHistory = true;
            try
            {
                Navigate(item.WindowMode, item.Url.ToString(), null);
            }
            finally
            {
                _movingInHistory = false;
            }
        }

        private void BrowserDocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            string url = e.uRL as string;
            Uri uri;
            if (!_movingInHistory && url != null && url != "about:blank" && Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                _history.Add(new HistoryItem(uri, _mode, Browser.Portal, true, false));
            }
            DebugOut(OutputType.Html, string.Format(CultureInfo.InvariantCulture, "DocumentComplete {0}", url));
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            _backButton.Enabled = _history.CanMoveBack;
            _forwardButton.Enabled = _history.CanMoveForward;
            _portalButton.Selected = _mode == PortalWindowMode.Portal;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                CloseWindowByUserAction();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _exitTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class PortalAppActionEventArgs : EventArgs
    {
        public PortalAppActionEventArgs(string command)
        {
            Command = command;
        }

        public string Command { get; private set; }
    }
}
