// Stand-in for the native launcher's navigation bar (COM type library Tallatix.Common.UI.Navigation): its panel
// interfaces, and a WinForms panel that shows the groups and items the modules add and reports the link of a
// clicked item.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tallatix.Common.UI.Navigation
{
    public interface IPanel40
    {
        IPanelGroups40 Groups { get; }
    }

    public interface IPanelGroups40
    {
        int Count { get; }

        IPanelGroup40 this[int index] { get; }

        IPanelGroup40 Add(ulong pos, string caption, string key);
    }

    public interface IPanelGroup40
    {
        string Caption { get; }

        string Key { get; }

        IPanelItems40 Items { get; }
    }

    public interface IPanelItems40
    {
        int Count { get; }

        IPanelItem40 this[int index] { get; }

        IPanelItem40 Add(ulong id, string caption, string url);
    }

    public interface IPanelItem40
    {
        ulong Id { get; }

        string Caption { get; }

        string Url { get; }

        void Click();
    }

    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    /// <summary>
    /// The navigation bar: one titled list per group, groups ordered by their position.
    /// </summary>
    public class NavigationPanel : FlowLayoutPanel, IPanel40, IPanelGroups40
    {
        private readonly List<KeyValuePair<ulong, Group>> _groups = new List<KeyValuePair<ulong, Group>>();

        public NavigationPanel()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        public event EventHandler<LinkClickedEventArgs> LinkClicked;

        public IPanelGroups40 Groups { get { return this; } }

        public int Count { get { return _groups.Count; } }

        public IPanelGroup40 this[int index] { get { return _groups[index].Value; } }

        public IPanelGroup40 Add(ulong pos, string caption, string key)
        {
            Group group = new Group(this, caption, key);
            int index = _groups.FindIndex(g => g.Key > pos);
            if (index < 0)
            {
                index = _groups.Count;
            }
            _groups.Insert(index, new KeyValuePair<ulong, Group>(pos, group));
            Controls.Add(group.Box);
            Controls.SetChildIndex(group.Box, index);
            return group;
        }

        internal void OnLinkClicked(string url)
        {
            if (LinkClicked != null)
            {
                LinkClicked(this, new LinkClickedEventArgs(url));
            }
        }

        private sealed class Group : IPanelGroup40, IPanelItems40
        {
            private readonly NavigationPanel _panel;
            private readonly List<PanelItem> _items = new List<PanelItem>();

            public Group(NavigationPanel panel, string caption, string key)
            {
                _panel = panel;
                Caption = caption;
                Key = key;
                Box = new GroupBox { Text = caption, Width = 200, Height = 24 };
            }

            public GroupBox Box { get; private set; }

            public string Caption { get; private set; }

            public string Key { get; private set; }

            public IPanelItems40 Items { get { return this; } }

            public int Count { get { return _items.Count; } }

            public IPanelItem40 this[int index] { get { return _items[index]; } }

            public IPanelItem40 Add(ulong id, string caption, string url)
            {
                PanelItem item = new PanelItem(_panel, id, caption, url);
                item.Link.SetBounds(8, 18 + 20 * _items.Count, 184, 18);
                _items.Add(item);
                Box.Controls.Add(item.Link);
                Box.Height = 26 + 20 * _items.Count;
                return item;
            }
        }

        private sealed class PanelItem : IPanelItem40
        {
            private readonly NavigationPanel _panel;

            public PanelItem(NavigationPanel panel, ulong id, string caption, string url)
            {
                _panel = panel;
                Id = id;
                Caption = caption;
                Url = url;
                Link = new LinkLabel { Text = caption };
                Link.LinkClicked += (s, e) => Click();
            }

            public LinkLabel Link { get; private set; }

            public ulong Id { get; private set; }

            public string Caption { get; private set; }

            public string Url { get; private set; }

            public void Click()
            {
                _panel.OnLinkClicked(Url);
            }
        }
    }
}
