// Own code: the start page's header (tabs for its pages, the info center's refresh button, the mobile-mode information link and
// the view header area), written from its caller StartpageControl40 (123).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tallatix.Common.UI.ViewHeader
{
    /// <summary>
    /// How a tab is shown: Tertiary tabs are the optional ones (e.g. "Heute zu tun").
    /// </summary>
    public enum ApplicationTabType
    {
        Primary = 0,
        Secondary = 1,
        Tertiary = 2
    }

    /// <summary>
    /// A value of the view header was selected.
    /// </summary>
    public class ViewHeaderEventArgs : EventArgs
    {
        public ViewHeaderEventArgs(int type, int selectedValue)
        {
            Type = type;
            SelectedValue = selectedValue;
        }

        public int Type { get; private set; }

        public int SelectedValue { get; private set; }
    }

    public delegate void HeaderItemClickHandler(string name);

    /// <summary>
    /// One tab button a page (by the page control's name), a refresh button for the info center, a link shown in mobile mode and
    /// a panel the host fills (ViewHeader).
    /// </summary>
    public class HeaderControl : UserControl
    {
        private const string MainWorkflowItem = "itemMainWorkflow";
        private const string InfoCenterItem = "itemMyTallatix";

        private readonly FlowLayoutPanel _tabs = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Panel _viewHeader = new Panel { Dock = DockStyle.Right, Width = 200, Visible = false };
        private readonly Button _refresh = new Button { Text = "Aktualisieren", AutoSize = true };
        private readonly LinkLabel _importantInformation = new LinkLabel { Text = "Wichtige Information", AutoSize = true, Visible = false };
        private string _infoCenterText = "Info Center";
        private int _unreadMessageCount;

        public event HeaderItemClickHandler ItemClick;

        public event EventHandler<ViewHeaderEventArgs> SelectionChanged;

        public event EventHandler RefreshInfoCenterTallatix;

        public event EventHandler ImportantInformationClick;

        public HeaderControl()
        {
            AddTab(MainWorkflowItem, "Startseite", ApplicationTabType.Primary);
            AddTab(InfoCenterItem, _infoCenterText, ApplicationTabType.Primary);
            _refresh.Click += (sender, e) => { if (RefreshInfoCenterTallatix != null) RefreshInfoCenterTallatix(this, EventArgs.Empty); };
            _importantInformation.LinkClicked += (sender, e) => { if (ImportantInformationClick != null) ImportantInformationClick(this, EventArgs.Empty); };
            _tabs.Controls.Add(_refresh);
            _tabs.Controls.Add(_importantInformation);
            Controls.Add(_tabs);
            Controls.Add(_viewHeader);
        }

        public bool MobileMode
        {
            set { _importantInformation.Visible = value; }
        }

        public bool ViewHeaderVisible
        {
            set { _viewHeader.Visible = value; }
        }

        public object ViewHeader
        {
            get { return _viewHeader; }
        }

        public string MainFunctionsText
        {
            set { _tabs.Controls[MainWorkflowItem].Text = value; }
        }

        public string InfoCenterText
        {
            set
            {
                _infoCenterText = value;
                UpdateInfoCenterText();
            }
        }

        public int UnreadMessageCount
        {
            set
            {
                _unreadMessageCount = value;
                UpdateInfoCenterText();
            }
        }

        /// <summary>
        /// The name of the tab shown as selected (bold).
        /// </summary>
        public string SelectedItem
        {
            set
            {
                foreach (Control tab in _tabs.Controls)
                {
                    if (tab is Button && tab != _refresh)
                        tab.Font = new Font(Font, tab.Name == value ? FontStyle.Bold : FontStyle.Regular);
                }
            }
        }

        public void AddTab(string name, string text, ApplicationTabType type)
        {
            var tab = new Button { Name = name, Text = text, AutoSize = true, FlatStyle = type == ApplicationTabType.Tertiary ? FlatStyle.Flat : FlatStyle.Standard };
            tab.Click += (sender, e) => { if (ItemClick != null) ItemClick(name); };
            _tabs.Controls.Add(tab);
            _tabs.Controls.SetChildIndex(tab, _tabs.Controls.IndexOf(_refresh) < 0 ? _tabs.Controls.Count - 1 : _tabs.Controls.IndexOf(_refresh));
        }

        public void RemoveTab(string name)
        {
            Control tab = _tabs.Controls[name];
            if (tab != null)
            {
                _tabs.Controls.Remove(tab);
                tab.Dispose();
            }
        }

        private void UpdateInfoCenterText()
        {
            _tabs.Controls[InfoCenterItem].Text = _unreadMessageCount > 0
                ? string.Format("{0} ({1})", _infoCenterText, _unreadMessageCount) : _infoCenterText;
        }
    }
}
