// Own code: the start page's info center pane, written from its callers StartpageControl40 and ScriptItemImpl. The news come
// from 091's InfoCenterNewsProvider (offline news files of the start page directory, the cached online feed and the files
// added by the host) and are shown in the HTML control on the left; the special items are links on the right.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Lannetra.Components.UpdateGuaranteeController;
using LxContextHelpManagerLib;
using LxHtmlCtl;
using Tallatix.Common.HighDPI;

namespace Tallatix.Components.UI.Startpage
{
    public class MyTallatix40 : UserControl, IMyTallatix
    {
        /// <summary>
        /// An item the host added to the right side.
        /// </summary>
        public class SpecialItem
        {
            public string Guid;
            public string Title;
            public string Description;
            public string Link;
            public ItemType Type;
        }

        private readonly LxHtmlControl _leftHtmlControl = new LxHtmlControl { Dock = DockStyle.Fill, Name = "leftHtmlControl" };
        private readonly FlowLayoutPanel _rightSide = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 200, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly Button _buttonShowMainWorkflow = new Button { Text = "Zur Startseite", AutoSize = true };
        private readonly List<SpecialItem> _specialItems = new List<SpecialItem>();
        private readonly List<string> _additionalNewsFiles = new List<string>();
        private readonly InfoCenterNewsProvider _newsProvider = new InfoCenterNewsProvider();
        private Func<int, bool> _rightRequestCallback;
        private string _selectedGuid;
        private int _unreadMessageCount;

        public event EventHandler ButtonShowMainWorkflowClicked;

        public event MyTallatixLeftDocumentCompleteHandler LeftDocumentComplete;

        public event ClickedHandler RightSideItemClick;

        public event EventHandler WelcomeNewsActivated;

        public event UnreadMessageCountChangedHandler UnreadMessageCountChanged;

        public event EventHandler UpdateLisa;

        public MyTallatix40()
        {
            _buttonShowMainWorkflow.Click += (sender, e) => ShowMainWorkflow();
            ((AxSHDocVw.AxWebBrowser)_leftHtmlControl.WebBrowser).DocumentComplete += (sender, e) =>
            {
                if (LeftDocumentComplete != null)
                    LeftDocumentComplete(this, Convert.ToString(e.uRL), e.pDisp);
            };
            _leftHtmlControl.AddNamedItem(null, "ScriptItem", new ScriptItemImpl(this), false);
            Controls.Add(_leftHtmlControl);
            Controls.Add(_rightSide);
            UpdateRightSide();
        }

        public string HtmlPath { get; set; }

        public LxHtmlControl LeftHtmlControl
        {
            get { return _leftHtmlControl; }
        }

        public List<SpecialItem> SpecialItems
        {
            get { return _specialItems; }
        }

        public int UnreadMessageCount
        {
            get { return _unreadMessageCount; }
        }

        public string ActiveLisaGuid { get; private set; }

        public string LisaTitle { get; private set; }

        public string LisaText { get; private set; }

        public void HighDPIAdaptation()
        {
            _rightSide.Width = HighDPIHelper.GetInstance().ScaleX(_rightSide.Width);
        }

        public void AddSpecialItem(string guid, string titleText, string descText, string link, ItemType type)
        {
            _specialItems.Add(new SpecialItem { Guid = guid, Title = titleText, Description = descText, Link = link, Type = type });
            UpdateRightSide();
        }

        public void AddAdditionalNewsFile(string fullFileName)
        {
            _additionalNewsFiles.Add(fullFileName);
        }

        public void SetRightRequestCallback(Func<int, bool> callback)
        {
            _rightRequestCallback = callback;
        }

        /// <summary>
        /// Reads the news (offline, cached online, added files) and shows them on the left; the first unread one is the Lisa item
        /// of the workflow page, an unread one marked autoselect activates the info center.
        /// </summary>
        public void ShowContent()
        {
            ILXContextHelpManager contextHelp = new LXContextHelpManagerClass();
            string guidToAutoSelect;
            MSXML2.DOMDocument news;
            try
            {
                _newsProvider.Initialize();
                news = _newsProvider.GetOfflineAndOnlineNewsDocument(contextHelp, StartpageControl40.GetHtmlStartpageDirectory(HtmlPath),
                    _additionalNewsFiles.ToArray(), out guidToAutoSelect);
            }
            finally
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(contextHelp))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(contextHelp);
            }
            var html = new StringBuilder("<html><body>");
            int unread = 0;
            ActiveLisaGuid = LisaTitle = LisaText = null;
            foreach (MSXML2.IXMLDOMNode item in news.selectNodes("//item"))
            {
                string guid = NodeText(item, "guid"), title = NodeText(item, "title"), description = NodeText(item, "description");
                MSXML2.IXMLDOMNode read = item.selectSingleNode("@read");
                if (read == null || read.text == "0")
                {
                    unread++;
                    if (ActiveLisaGuid == null)
                    {
                        ActiveLisaGuid = guid;
                        LisaTitle = title;
                        LisaText = description;
                    }
                }
                html.AppendFormat("<div id=\"{0}\"{1}><h3>{2}</h3><p>{3}</p></div>", System.Net.WebUtility.HtmlEncode(guid),
                    guid == _selectedGuid ? " class=\"selected\"" : string.Empty, System.Net.WebUtility.HtmlEncode(title), description);
            }
            html.Append("</body></html>");
            _leftHtmlControl.HTMLString = html.ToString();
            _leftHtmlControl.ShowContent();
            if (unread != _unreadMessageCount)
            {
                _unreadMessageCount = unread;
                if (UnreadMessageCountChanged != null)
                    UnreadMessageCountChanged(this, unread);
            }
            if (UpdateLisa != null)
                UpdateLisa(this, EventArgs.Empty);
            if (guidToAutoSelect != null)
            {
                _selectedGuid = guidToAutoSelect;
                if (WelcomeNewsActivated != null)
                    WelcomeNewsActivated(this, EventArgs.Empty);
            }
        }

        public void RefreshContent(int lHint)
        {
            if (HtmlPath != null)
                ShowContent();
        }

        /// <summary>
        /// Downloads the online news now and shows them.
        /// </summary>
        public void ForceGetNews()
        {
            _newsProvider.DownloadNewsAsync(true);
            ShowContent();
        }

        public void LisaItemClicked(string guid)
        {
            _selectedGuid = guid;
            ShowContent();
        }

        public void LinkClicked(string id, string href, string lexFile, string itemType, bool byUserAction)
        {
            if (RightSideItemClick != null)
                RightSideItemClick(id, href);
        }

        /// <summary>
        /// The guid of the news item shown as selected.
        /// </summary>
        public object GetHip()
        {
            return _selectedGuid;
        }

        public void RefreshPage(int lCheckOnlineState)
        {
            if (lCheckOnlineState != 0)
            {
                ILXContextHelpManager contextHelp = new LXContextHelpManagerClass();
                contextHelp.RefreshOnlineState();
                if (System.Runtime.InteropServices.Marshal.IsComObject(contextHelp))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(contextHelp);
            }
            RefreshContent(lCheckOnlineState);
        }

        public void ShowMainWorkflow()
        {
            if (ButtonShowMainWorkflowClicked != null)
                ButtonShowMainWorkflowClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// The registration is the host's: it gets it as a right side click on "StartRegistration".
        /// </summary>
        public void StartRegistration()
        {
            LinkClicked("StartRegistration", string.Empty, null, null, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _newsProvider.Dispose();
            base.Dispose(disposing);
        }

        private static string NodeText(MSXML2.IXMLDOMNode item, string name)
        {
            MSXML2.IXMLDOMNode node = item.selectSingleNode(name);
            return node == null ? string.Empty : node.text;
        }

        private void UpdateRightSide()
        {
            _rightSide.Controls.Clear();
            _rightSide.Controls.Add(_buttonShowMainWorkflow);
            foreach (SpecialItem item in _specialItems)
            {
                SpecialItem clicked = item;
                var link = new LinkLabel { Text = item.Title, AutoSize = true, Name = item.Guid };
                link.LinkClicked += (sender, e) => LinkClicked(clicked.Guid, clicked.Link, null, clicked.Type.ToString(), true);
                _rightSide.Controls.Add(link);
            }
        }
    }
}
