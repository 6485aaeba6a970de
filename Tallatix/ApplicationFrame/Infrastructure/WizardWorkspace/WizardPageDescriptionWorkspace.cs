// Own code: missing type of this part (the wizard's page area), written from its caller WizardWorkspace.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
    /// <summary>
    /// Shows the active page of a wizard under a header with its title and description.
    /// </summary>
    public class WizardPageDescriptionWorkspace : RoundedUserControl, IWorkspace
    {
        private readonly WizardPages _pages = new WizardPages();
        private readonly Label _title = new Label();
        private readonly Label _description = new Label();
        private readonly Panel _body = new Panel();

        public WizardPageDescriptionWorkspace()
        {
            _title.Font = new Font(Font, FontStyle.Bold);
            _title.SetBounds(12, 10, 400, 20);
            _description.SetBounds(12, 34, 400, 40);
            _body.Dock = DockStyle.Fill;
            Controls.Add(_body);
            Controls.Add(_title);
            Controls.Add(_description);
            Padding = new Padding(0, HeaderHeight, 0, 0);
        }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public ReadOnlyCollection<object> SmartParts { get { return _pages.SmartParts; } }

        public object ActiveSmartPart { get { return _pages.Active; } }

        public string Title { get { return _title.Text; } }

        public string Description { get { return _description.Text; } }

        public void Activate(object smartPart)
        {
            _pages.Active = smartPart;
            foreach (object page in _pages.SmartParts)
            {
                ((Control)page).Visible = page == smartPart;
            }
            WizardPageSmartPartInfo info = _pages.InfoOf(smartPart);
            _title.Text = info != null ? info.Title : string.Empty;
            _description.Text = info != null ? info.Description : string.Empty;
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _pages.Apply(smartPart, smartPartInfo);
            if (_pages.Active == smartPart)
            {
                Activate(smartPart);
            }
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
                _body.Controls.Remove((Control)smartPart);
            }
        }

        public void Hide(object smartPart)
        {
            ((Control)smartPart).Visible = false;
        }

        public void Show(object smartPart)
        {
            Show(smartPart, new WizardPageSmartPartInfo());
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Control page = (Control)smartPart;
            _pages.Add(smartPart, smartPartInfo);
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            _body.Controls.Add(page);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Padding = new Padding(0, HeaderHeight, 0, 0);
        }
    }
}
