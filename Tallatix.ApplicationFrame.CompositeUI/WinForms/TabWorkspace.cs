// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.CompositeUI.WinForms
{
    public class TabSmartPartInfo : SmartPartInfo
    {
    }

    /// <summary>
    /// A workspace that shows each smart part on a tab page of its own; selecting a page activates its smart part.
    /// </summary>
    public class TabWorkspace : TabControl, IComposableWorkspace<Control, TabSmartPartInfo>, IPresentableWorkspace
    {
        private readonly WorkspaceComposer<Control, TabSmartPartInfo> _composer;
        private readonly Dictionary<Control, TabPage> _pages = new Dictionary<Control, TabPage>();
        private bool _activating;

        public TabWorkspace()
        {
            _composer = new WorkspaceComposer<Control, TabSmartPartInfo>(this);
        }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorkspacePresenter Presenter
        {
            get { return _composer.Presenter; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReadOnlyCollection<object> SmartParts { get { return _composer.SmartParts; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ActiveSmartPart { get { return _composer.ActiveSmartPart; } }

        public void Activate(object smartPart) { _composer.Activate(smartPart); }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo) { _composer.ApplySmartPartInfo(smartPart, smartPartInfo); }

        public void Close(object smartPart) { _composer.Close(smartPart); }

        public void Hide(object smartPart) { _composer.Hide(smartPart); }

        public void Show(object smartPart) { _composer.Show(smartPart); }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo) { _composer.Show(smartPart, smartPartInfo); }

        public void OnActivate(Control smartPart)
        {
            _activating = true;
            try
            {
                SelectedTab = _pages[smartPart];
            }
            finally
            {
                _activating = false;
            }
        }

        public void OnApplySmartPartInfo(Control smartPart, TabSmartPartInfo smartPartInfo)
        {
            _pages[smartPart].Text = smartPartInfo.Title;
        }

        public void OnShow(Control smartPart, TabSmartPartInfo smartPartInfo)
        {
            TabPage page = new TabPage(smartPartInfo.Title ?? smartPart.Text);
            smartPart.Dock = DockStyle.Fill;
            page.Controls.Add(smartPart);
            _pages.Add(smartPart, page);
            TabPages.Add(page);
            OnActivate(smartPart);
        }

        public void OnHide(Control smartPart)
        {
            TabPages.Remove(_pages[smartPart]);
        }

        public void OnClose(Control smartPart)
        {
            TabPage page;
            if (_pages.TryGetValue(smartPart, out page))
            {
                _pages.Remove(smartPart);
                page.Controls.Remove(smartPart);
                TabPages.Remove(page);
                page.Dispose();
            }
        }

        public void RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
            if (SmartPartActivated != null)
            {
                SmartPartActivated(this, e);
            }
        }

        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            if (SmartPartClosing != null)
            {
                SmartPartClosing(this, e);
            }
        }

        public TabSmartPartInfo ConvertFrom(ISmartPartInfo source)
        {
            return SmartPartInfo.ConvertTo<TabSmartPartInfo>(source);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_activating || SelectedTab == null)
            {
                return;
            }
            foreach (KeyValuePair<Control, TabPage> pair in _pages)
            {
                if (pair.Value == SelectedTab && pair.Key != ActiveSmartPart)
                {
                    _composer.Activate(pair.Key);
                    break;
                }
            }
        }
    }
}
