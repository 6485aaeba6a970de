// Own code: missing type of this part (the wizard's buttons), written from its caller WizardWorkspace.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
    /// <summary>
    /// The buttons under a wizard's pages: back and next move between the pages (passing over hidden ones with
    /// StepOver), save, cancel, close, help and the extra button raise their events.
    /// </summary>
    public class WizardPageBrowseButtonsWorkspace : XtraUserControl, IWorkspace
    {
        private readonly WizardPages _pages = new WizardPages();
        private readonly Button _extra = new Button();
        private readonly Button _back = new Button();
        private readonly Button _next = new Button();
        private readonly Button _save = new Button();
        private readonly Button _cancel = new Button();
        private readonly Button _close = new Button();
        private readonly Button _help = new Button();
        private WizardPageBrowseButtons _buttons = WizardPageBrowseButtons.BackNextSaveCancel;
        private Image _extraButtonImage;
        private double _extraButtonImageSizeFactor = 1.0;
        private bool _randomAccess;

        public WizardPageBrowseButtonsWorkspace()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            _help.Text = "?";
            _close.Text = "Schließen";
            _cancel.Text = "Abbrechen";
            _save.Text = "Speichern";
            _next.Text = "Weiter >";
            _back.Text = "< Zurück";
            panel.Controls.AddRange(new Control[] { _help, _close, _cancel, _save, _next, _back, _extra });
            Controls.Add(panel);
            _back.Click += (s, e) => Browse(-1);
            _next.Click += (s, e) => Browse(1);
            _save.Click += (s, e) => Raise(Save);
            _close.Click += (s, e) => Raise(Closed);
            _help.Click += (s, e) => Raise(Help);
            _extra.Click += (s, e) => Raise(Extra);
            _cancel.Click += (s, e) =>
            {
                if (Cancel != null)
                {
                    Cancel(this, new WorkspaceCancelEventArgs(CurrentSmartPart));
                }
            };
            UpdateButtons();
        }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public event EventHandler<WorkspaceEventArgs> Save;

        public event EventHandler<WorkspaceCancelEventArgs> Cancel;

        public event EventHandler<WorkspaceEventArgs> Help;

        public event EventHandler<WorkspaceEventArgs> Closed;

        public event EventHandler<WorkspaceEventArgs> Extra;

        public WizardPageBrowseButtons WizardPageBrowseButtons
        {
            get { return _buttons; }
            set { _buttons = value; UpdateButtons(); }
        }

        public bool StepOver { get; set; }

        public bool RandomAccess
        {
            get { return _randomAccess; }
            set { _randomAccess = value; UpdateButtons(); }
        }

        public Image ExtraButtonImage
        {
            get { return _extraButtonImage; }
            set { _extraButtonImage = value; UpdateExtraImage(); }
        }

        public double ExtraButtonImageSizeFactor
        {
            get { return _extraButtonImageSizeFactor; }
            set { _extraButtonImageSizeFactor = value; UpdateExtraImage(); }
        }

        public object CurrentSmartPart
        {
            get { return _pages.Active; }
            set { _pages.Active = value; UpdateButtons(); }
        }

        public ReadOnlyCollection<object> SmartParts { get { return _pages.SmartParts; } }

        public object ActiveSmartPart { get { return _pages.Active; } }

        public void Activate(object smartPart)
        {
            CurrentSmartPart = smartPart;
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _pages.Apply(smartPart, smartPartInfo);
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
                UpdateButtons();
            }
        }

        public void Hide(object smartPart)
        {
            UpdateButtons();
        }

        public void Show(object smartPart)
        {
            Show(smartPart, new WizardPageSmartPartInfo());
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _pages.Add(smartPart, smartPartInfo);
            UpdateButtons();
        }

        /// <summary>
        /// Moves to the page before (-1) or after (1) the current one.
        /// </summary>
        public void Browse(int direction)
        {
            object page = _pages.Neighbour(direction, StepOver);
            if (page == null)
            {
                return;
            }
            CurrentSmartPart = page;
            if (SmartPartActivated != null)
            {
                SmartPartActivated(this, new WorkspaceEventArgs(page));
            }
        }

        private void Raise(EventHandler<WorkspaceEventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, new WorkspaceEventArgs(CurrentSmartPart));
            }
        }

        private void UpdateButtons()
        {
            bool browse = _buttons == WizardPageBrowseButtons.ExtraBackNextSaveCancel || _buttons == WizardPageBrowseButtons.BackNextSaveCancel ||
                          _buttons == WizardPageBrowseButtons.BackNextCancel || _buttons == WizardPageBrowseButtons.Next;
            _extra.Visible = _buttons == WizardPageBrowseButtons.ExtraBackNextSaveCancel;
            _back.Visible = browse && _buttons != WizardPageBrowseButtons.Next;
            _next.Visible = browse;
            _save.Visible = _buttons == WizardPageBrowseButtons.ExtraBackNextSaveCancel || _buttons == WizardPageBrowseButtons.BackNextSaveCancel ||
                            _buttons == WizardPageBrowseButtons.SaveCancel;
            _cancel.Visible = _buttons != WizardPageBrowseButtons.Close && _buttons != WizardPageBrowseButtons.Next;
            _close.Visible = _buttons == WizardPageBrowseButtons.Close;
            _back.Enabled = _pages.Neighbour(-1, StepOver) != null;
            _next.Enabled = _pages.Neighbour(1, StepOver) != null;
            _save.Enabled = _randomAccess || _pages.Neighbour(1, StepOver) == null;
        }

        private void UpdateExtraImage()
        {
            if (_extraButtonImage == null)
            {
                _extra.Image = null;
                return;
            }
            int width = (int)(_extraButtonImage.Width * _extraButtonImageSizeFactor);
            int height = (int)(_extraButtonImage.Height * _extraButtonImageSizeFactor);
            _extra.Image = width > 0 && height > 0 ? new Bitmap(_extraButtonImage, width, height) : _extraButtonImage;
        }
    }
}
