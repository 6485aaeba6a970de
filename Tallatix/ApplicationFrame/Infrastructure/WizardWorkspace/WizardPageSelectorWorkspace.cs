// Own code: missing type of this part (the wizard's list of pages), written from its caller WizardWorkspace.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
    /// <summary>
    /// Lists the titles of a wizard's pages and marks the active one; with random access the user may pick any
    /// page. A page with a plausibility error is shown in red.
    /// </summary>
    public class WizardPageSelectorWorkspace : XtraUserControl, IWorkspace
    {
        private readonly WizardPages _pages = new WizardPages();
        private readonly ListBox _list = new ListBox();
        private bool _following;
        private Control _plausiActiveWizardPage;

        public WizardPageSelectorWorkspace()
        {
            _list.Dock = DockStyle.Fill;
            _list.IntegralHeight = false;
            _list.DrawMode = DrawMode.OwnerDrawFixed;
            _list.DrawItem += DrawPage;
            _list.SelectedIndexChanged += PagePicked;
            Controls.Add(_list);
        }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public WorkItem WorkItem { get; set; }

        public bool RandomAccess { get; set; }

        public Control PlausiActiveWizardPage
        {
            get { return _plausiActiveWizardPage; }
            set { _plausiActiveWizardPage = value; _list.Invalidate(); }
        }

        public ReadOnlyCollection<object> SmartParts { get { return _pages.SmartParts; } }

        public object ActiveSmartPart { get { return _pages.Active; } }

        public void Activate(object smartPart)
        {
            _pages.Active = smartPart;
            Follow(() => _list.SelectedIndex = _pages.IndexOf(smartPart));
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _pages.Apply(smartPart, smartPartInfo);
            Refill();
        }

        public void Close(object smartPart)
        {
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs(smartPart);
            if (SmartPartClosing != null)
            {
                SmartPartClosing(this, e);
            }
            if (!e.Cancel)
            {
                _pages.Remove(smartPart);
                Refill();
            }
        }

        public void Hide(object smartPart)
        {
            _list.Invalidate();
        }

        public void Show(object smartPart)
        {
            Show(smartPart, new WizardPageSmartPartInfo());
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _pages.Add(smartPart, smartPartInfo);
            Refill();
        }

        private void Refill()
        {
            Follow(() =>
            {
                _list.Items.Clear();
                foreach (object page in _pages.SmartParts)
                {
                    WizardPageSmartPartInfo info = _pages.InfoOf(page);
                    _list.Items.Add(string.IsNullOrEmpty(info.Title) ? ((Control)page).Name : info.Title);
                }
                _list.SelectedIndex = _pages.IndexOf(_pages.Active);
            });
        }

        private void Follow(Action action)
        {
            _following = true;
            try
            {
                action();
            }
            finally
            {
                _following = false;
            }
        }

        private void PagePicked(object sender, EventArgs e)
        {
            if (_following || _list.SelectedIndex < 0)
            {
                return;
            }
            object page = _pages.SmartParts[_list.SelectedIndex];
            if (!RandomAccess && page != _pages.Active)
            {
                Follow(() => _list.SelectedIndex = _pages.IndexOf(_pages.Active));
                return;
            }
            _pages.Active = page;
            if (SmartPartActivated != null)
            {
                SmartPartActivated(this, new WorkspaceEventArgs(page));
            }
        }

        private void DrawPage(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            bool plausi = _pages.SmartParts[e.Index] == _plausiActiveWizardPage;
            Color color = plausi ? Color.Red : ((e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor);
            TextRenderer.DrawText(e.Graphics, _list.Items[e.Index].ToString(), e.Font, e.Bounds, color, TextFormatFlags.Left);
        }
    }
}
