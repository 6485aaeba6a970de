/*
 * Hosts a wizard as one control made of three child workspaces: a page selector on the left, a
 * description area filling the middle, and a strip of browse buttons along the bottom, separated
 * by thin spacer panels. Public IWorkspace calls go to a WorkspaceComposer built on this control,
 * and the IComposableWorkspace methods OnShow, OnActivate, OnHide and OnApplySmartPartInfo pass
 * each call to the three children in list order. When the selector or the buttons activate or
 * close a page, this control relays that to the other children and raises its own events. The
 * button events Save, Cancel, Help, Closed and Extra are forwarded to matching events here. Shared
 * state is a list of pages keyed by their Location and the ActiveSmartPart, which raises
 * PropertyChanged on every set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using System.Collections.Generic;
using Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraEditors;
using Tallatix.ApplicationFrame.CompositeUI;

namespace Tallatix.ApplicationFrame.Infrastructure.WorkControlsSpaces
{
    /// <summary>
    /// Zusammenfassung für WizardWorkspace.
    /// </summary>
    public class WizardWorkspace : XtraUserControl, IComposableWorkspace<Control, WizardPageSmartPartInfo>, IPresentableWorkspace, IWorkspace, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only from OnLoad, with plain EventArgs and this control as sender.
        /// </summary>
        public event EventHandler PresenterChanged;
        /// <summary>
        /// Raised through RaiseSmartPartClosing, and a handler that sets Cancel stops the
        /// description area from hiding the page.
        /// </summary>
        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;
        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        // Event Handling Fields
        public event EventHandler<WorkspaceEventArgs> Save;
        public event EventHandler<WorkspaceCancelEventArgs> Cancel;
        /// <summary>
        /// Help has two sources: the buttons workspace, whose args arrive unchanged, and F1 on the
        /// parent form, which gets new args naming this workspace.
        /// </summary>
        public event EventHandler<WorkspaceEventArgs> Help;
        public event EventHandler<WorkspaceEventArgs> Closed;
        public event EventHandler<WorkspaceEventArgs> Extra;

        /// <summary>
        /// Filled once in the constructor. Every loop over the children uses this list, so its
        /// order is the order in which the children react.
        /// </summary>
        private List<IWorkspace> _workspaces = new List<IWorkspace>();
        /// <summary>
        /// Holds only the last value passed to RandomAccess. The children's own values are never
        /// read back into it.
        /// </summary>
        private bool _randomAccess;
        /// <summary>
        /// Pages keyed by WizardPageSmartPartInfo.Location. GetOrCreateForm fills it, and
        /// RandomAccess reads entry 0 when no page is active.
        /// </summary>
        private Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace.SortedList SmartPartsSortedList;

        /// <summary>
        /// Set by Show, Activate, OnActivate and WizardPageActivated. Hide and Close leave it
        /// pointing at the old page.
        /// </summary>
        private object _activeSmartPart = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl gcButtons;
        private WizardPageBrowseButtonsWorkspace wpbbWorkspace;
        private DevExpress.XtraEditors.GroupControl gcLeft;
        private DevExpress.XtraEditors.GroupControl gcTop;
        private DevExpress.XtraEditors.GroupControl gcBottom;
        private DevExpress.XtraEditors.GroupControl gcRight;
        private WizardPageSelectorWorkspace wpsWorkspace;
        private DevExpress.XtraEditors.GroupControl gcCenter;
        private WizardPageDescriptionWorkspace wpWorkspace;

        /// <summary>
        /// Receives the public Show, Hide, Close, Activate and ApplySmartPartInfo calls and
        /// supplies Presenter and SmartParts.
        /// </summary>
        private WorkspaceComposer<Control, WizardPageSmartPartInfo> composer;

        public WizardWorkspace()
        {
            // The composer is created before InitializeComponent because Presenter, SmartParts and
            // the public Show, Hide, Close and Activate methods all read it.
            composer = new WorkspaceComposer<Control, WizardPageSmartPartInfo>(this);

            // Dies ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Each instance gives its three children fresh GUID names, replacing the names set in
            // InitializeComponent, so no code may look them up by those designer names.
            wpsWorkspace.Name = Guid.NewGuid().ToString();
            wpbbWorkspace.Name = Guid.NewGuid().ToString();
            wpWorkspace.Name = Guid.NewGuid().ToString();

            // The list order (selector, buttons, description) is the order in which every show,
            // activate, hide and info change reaches the children.
            _workspaces.Add(wpsWorkspace);
            _workspaces.Add(wpbbWorkspace);
            _workspaces.Add(wpWorkspace);

            // The RandomAccess setter reads this list, so that setter must not run before the
            // constructor reaches this line.
            this.SmartPartsSortedList = new Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace.SortedList();        
        }

        [Bindable(true)]
        public IWorkspacePresenter Presenter
        {
            // Values assigned to the setter are discarded, and reading always returns the
            // composer's presenter.
            get { return composer.Presenter; }
            set { }
        }

        [Bindable(true)]
        public bool StepOver
        {
            // Reading always yields false, whatever was written. Writes reach only the buttons
            // workspace.
            get { return false; }
            set { this.wpbbWorkspace.StepOver = value; }
        }

        /// <summary>
        /// Reads and writes go straight to the selector; this control keeps no copy of its own.
        /// </summary>
        public Control PlausiActiveWizardPage
        {
            get { return this.wpsWorkspace.PlausiActiveWizardPage; }
            set { this.wpsWorkspace.PlausiActiveWizardPage = value; }
        }

        [Browsable(true)]
        [TypeConverter(typeof(WizardPageBrowseButtonsTypeConverter))]
        public Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace.WizardPageBrowseButtons WizardPageBrowseButtons
        {
            get { return this.wpbbWorkspace.WizardPageBrowseButtons; }
            set
            { this.wpbbWorkspace.WizardPageBrowseButtons = value; }
        }

        [Browsable(true)]
        public System.Drawing.Image WizardPageBrowseButtonsExtraButtonImage
        {
            get { return this.wpbbWorkspace.ExtraButtonImage; }
            set { this.wpbbWorkspace.ExtraButtonImage = value; }
        }

        [Browsable(true)]
        public double WizardPageBrowseButtonsExtraButtonImageSizeFactor
        {
            get { return this.wpbbWorkspace.ExtraButtonImageSizeFactor; }
            set { this.wpbbWorkspace.ExtraButtonImageSizeFactor = value; }
        }

        /// <summary>
        /// Pushes the mode to the selector and the buttons, then re-activates the current page so
        /// both redraw. If there is none, the first page in Location order is used. With no pages,
        /// nothing is activated. Until this runs, both children keep their designer values.
        /// </summary>
        public bool RandomAccess
        {
            get { return _randomAccess; }
            set
            {
                _randomAccess = value;
                wpsWorkspace.RandomAccess = value;
                wpbbWorkspace.RandomAccess = value;
                // Checks the selector's page, not ActiveSmartPart, so the page that is
                // re-activated may differ from ActiveSmartPart.
                if (PlausiActiveWizardPage != null)
                    OnActivate(PlausiActiveWizardPage);
                else if (SmartPartsSortedList.Count > 0)
                    OnActivate(SmartPartsSortedList.Get(0) as Control);

            }
        }

        /// <summary>
        /// The sender passed on is the parent form, not this workspace.
        /// </summary>
        private void ParentForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (Help != null)
                Help(sender, new WorkspaceEventArgs(this));
        }

        /// <summary>
        /// A child has activated a page. Only the other children are brought in step; the one that
        /// raised the event is skipped. SmartPartActivated is raised before ActiveSmartPart
        /// changes, so its handlers still read the previous page.
        /// </summary>
        private void WizardPageActivated(object sender, WorkspaceEventArgs e)
        {
            // If the sender is not an IWorkspace, Sender is null, so no child is skipped and all
            // three are activated.
            IWorkspace Sender = sender as IWorkspace;
            foreach (IWorkspace workspace in _workspaces)
            {
                if (workspace != Sender)
                    workspace.Activate(e.SmartPart);
            }
            this.RaiseSmartPartActivated(e);
            ActiveSmartPart = e.SmartPart;
            // The composer is told of the page after ActiveSmartPart has been updated.
            composer.Activate(e.SmartPart);
        }

        private void WizardPageClosed(object sender, WorkspaceEventArgs e)
        {
            // Closes the page in every child except the sender. As above, a sender that is not an
            // IWorkspace means all three children.
            IWorkspace Sender = sender as IWorkspace;
            foreach (IWorkspace workspace in _workspaces)
            {
                if (workspace != Sender)
                    workspace.Close(e.SmartPart);
            }
        }

        /// <summary>
        /// Only the description area hides the page, and only if no SmartPartClosing handler set
        /// Cancel.
        /// </summary>
        private void WizardPageClosing(object sender, WorkspaceCancelEventArgs e)
        {
            // The same args object reaches the SmartPartClosing handlers and then the Cancel
            // check.
            this.RaiseSmartPartClosing(e);
            if (!e.Cancel)
                this.wpWorkspace.Hide(e.SmartPart);
        }

        /// <summary>
        /// The sender passed on is the buttons workspace and not this control, and the args are
        /// passed unchanged.
        /// </summary>
        private void wpbbWorkspace_Save(object sender, WorkspaceEventArgs e)
        {
            if (Save != null)
            {
                Save(sender, e);
            }
        }

        /// <summary>
        /// The same WorkspaceCancelEventArgs is passed on, so a handler that sets Cancel is seen by
        /// the buttons workspace.
        /// </summary>
        private void wpbbWorkspace_Cancel(object sender, WorkspaceCancelEventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(sender, e);
            }
        }

        private void wpbbWorkspace_Help(object sender, WorkspaceEventArgs e)
        {
            if (Help != null)
            {
                Help(sender, e);
            }
        }

        private void wpbbWorkspace_Close(object sender, WorkspaceEventArgs e)
        {
            if (Closed != null)
            {
                Closed(sender, e);
            }
        }

        private void wpbbWorkspace_Extra(object sender, WorkspaceEventArgs e)
        {
            if (Extra != null)
            {
                Extra(sender, e);
            }
        }

        /// <summary>
        /// A page is added only the first time it is shown. It is keyed by its Location, so showing
        /// it again with another Location keeps its first position.
        /// </summary>
        private Control GetOrCreateForm(Control control, WizardPageSmartPartInfo smartPartInfo)
        {
            // Presence is tested by the control itself, while the key is the Location, so the same
            // control never gets a second entry.
            if (!SmartPartsSortedList.Contains(control))
                SmartPartsSortedList.Add(smartPartInfo.Location, control);
            return control;
        }

        private void ShowWizardPage(Control control, WizardPageSmartPartInfo smartPartInfo)
        {
            foreach (IWorkspace workspace in _workspaces)
            {
                workspace.Show(control, smartPartInfo);
            }
        }

        /// <summary>
        /// Unlike WizardPageActivated, this activates the page in all three children and raises no
        /// SmartPartActivated.
        /// </summary>
        public void OnActivate(Control smartPart)
        {
            // The three children are activated in list order: selector, then buttons, then
            // description.
            foreach (IWorkspace workspace in _workspaces)
            {
                workspace.Activate(smartPart);
            }
            ActiveSmartPart = smartPart;
        }

        public void OnApplySmartPartInfo(Control smartPart, WizardPageSmartPartInfo smartPartInfo)
        {
            foreach (IWorkspace workspace in _workspaces)
            {
                workspace.ApplySmartPartInfo(smartPart, smartPartInfo);
            }
        }

        /// <summary>
        /// The page is registered before it is shown, so the sorted list already holds it when the
        /// children react.
        /// </summary>
        public void OnShow(Control smartPart, WizardPageSmartPartInfo smartPartInfo)
        {
            this.GetOrCreateForm(smartPart, smartPartInfo);
            this.ShowWizardPage(smartPart, smartPartInfo);
        }

        public void OnHide(Control smartPart)
        {
            foreach (IWorkspace workspace in _workspaces)
            {
                workspace.Hide(smartPart);
            }
        }

        public void OnClose(Control smartPart)
        {
        }

        /// <summary>
        /// A public entry point so that code outside this control can raise SmartPartActivated
        /// through the overridable OnSmartPartActivated.
        /// </summary>
        public void RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
            this.OnSmartPartActivated(e);
        }

        /// <summary>
        /// Like RaiseSmartPartActivated, but for SmartPartClosing, and the caller can read e.Cancel
        /// once this returns.
        /// </summary>
        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            this.OnSmartPartClosing(e);
        }

        public WizardPageSmartPartInfo ConvertFrom(ISmartPartInfo source)
        {
            // Turns any ISmartPartInfo into the wizard-specific info type with
            // SmartPartInfo.ConvertTo.
            return Tallatix.ApplicationFrame.CompositeUI.SmartParts.SmartPartInfo.ConvertTo<WizardPageSmartPartInfo>(source);
        }

        /// <summary>
        /// PresenterChanged fires before base.OnLoad, so its handlers run before any Load
        /// subscriber. Without a parent form, F1 is not forwarded as Help.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (PresenterChanged != null)
                PresenterChanged(this, new EventArgs());

            base.OnLoad (e);
            if (this.ParentForm != null)
            {
                // The handler receives the parent form as sender.
                this.ParentForm.HelpRequested += new HelpEventHandler(ParentForm_HelpRequested);
            }
        }

        #region IWorkspace Members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReadOnlyCollection<object> SmartParts
        {
            // Comes from the composer's collection, not from the Location-keyed list, so the two
            // may differ in order.
            get { return composer.SmartParts; }
        }

        /// <summary>
        /// Every set raises PropertyChanged, even when the value is unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Object ActiveSmartPart
        {
            get { return _activeSmartPart; }
            set 
            {
                _activeSmartPart = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ActiveSmartPart"));
            }
        }

        /// <summary>
        /// ActiveSmartPart is set only after the composer has shown the page.
        /// </summary>
        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            // Same pattern as the overload without info: the composer shows the page first, then
            // it becomes ActiveSmartPart.
            composer.Show(smartPart, smartPartInfo);
            this.ActiveSmartPart = smartPart;
        }

        public void Show(object smartPart)
        {
            composer.Show(smartPart);
            this.ActiveSmartPart = smartPart;
        }

        /// <summary>
        /// Does not clear or change ActiveSmartPart.
        /// </summary>
        public void Hide(object smartPart)
        {
            composer.Hide(smartPart);
        }

        public void Close(object smartPart)
        {
            composer.Close(smartPart);
        }

        public void Activate(object smartPart)
        {
            composer.Activate(smartPart);
            this.ActiveSmartPart = smartPart;
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            composer.ApplySmartPartInfo(smartPart, smartPartInfo);
        }

        /// <summary>
        /// An override that does not call this base method stops SmartPartActivated from reaching
        /// subscribers.
        /// </summary>
        protected virtual void OnSmartPartActivated(WorkspaceEventArgs e)
        {
            if (SmartPartActivated != null)
                SmartPartActivated(this, e);
        }

        protected virtual void OnSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            if (SmartPartClosing != null)
                SmartPartClosing(this, e);
        }
        #endregion

        /// <summary>
        /// Raised only for ActiveSmartPart, with that property name.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region Komponenten-Designer-generierter Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. base.Dispose disposes the child
            // controls, which also belong to this control's Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. WinForms docks children from the last one added
        /// to the first, so gcButtons claims the bottom first. Traced at 876x530: buttons are 45
        /// high at y=485, and 7-pixel spacers sit on the left, top, bottom and right. The selector
        /// is 221 wide at x=7, gcCenter adds a 7-pixel gap at x=228, and the description fills
        /// x=235 for 634 pixels (876-235-7), with a height of 471 (530-45-7-7). The selector and
        /// the buttons share the WizardPageActivated and WizardPageClosing handlers. The
        /// description workspace has no handlers wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcButtons = new DevExpress.XtraEditors.GroupControl();
            this.wpbbWorkspace = new WizardPageBrowseButtonsWorkspace();
            this.gcLeft = new DevExpress.XtraEditors.GroupControl();
            this.gcTop = new DevExpress.XtraEditors.GroupControl();
            this.gcBottom = new DevExpress.XtraEditors.GroupControl();
            this.gcRight = new DevExpress.XtraEditors.GroupControl();
            this.gcCenter = new DevExpress.XtraEditors.GroupControl();
            this.wpWorkspace = new WizardPageDescriptionWorkspace();
            this.wpsWorkspace = new WizardPageSelectorWorkspace();
            ((System.ComponentModel.ISupportInitialize)(this.gcButtons)).BeginInit();
            this.gcButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // gcButtons
            // 
            this.gcButtons.Controls.Add(this.wpbbWorkspace);
            this.gcButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcButtons.Location = new System.Drawing.Point(0, 485);
            this.gcButtons.Name = "gcButtons";
            this.gcButtons.ShowCaption = false;
            this.gcButtons.Size = new System.Drawing.Size(876, 45);
            this.gcButtons.TabIndex = 0;
            // 
            // wpbbWorkspace
            // 
            this.wpbbWorkspace.CurrentSmartPart = null;
            this.wpbbWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wpbbWorkspace.ExtraButtonImage = null;
            this.wpbbWorkspace.Location = new System.Drawing.Point(2, 2);
            this.wpbbWorkspace.MaximumSize = new System.Drawing.Size(2000, 41);
            this.wpbbWorkspace.MinimumSize = new System.Drawing.Size(0, 41);
            this.wpbbWorkspace.Name = "wpbbWorkspace";
            this.wpbbWorkspace.RandomAccess = false;
            this.wpbbWorkspace.Size = new System.Drawing.Size(872, 41);
            this.wpbbWorkspace.TabIndex = 0;
            this.wpbbWorkspace.WizardPageBrowseButtons = Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace.WizardPageBrowseButtons.Next;
            this.wpbbWorkspace.Save += new System.EventHandler<WorkspaceEventArgs>(this.wpbbWorkspace_Save);
            this.wpbbWorkspace.Extra += new System.EventHandler<WorkspaceEventArgs>(this.wpbbWorkspace_Extra);
            this.wpbbWorkspace.SmartPartActivated += new System.EventHandler<WorkspaceEventArgs>(this.WizardPageActivated);
            this.wpbbWorkspace.SmartPartClosing += new System.EventHandler<WorkspaceCancelEventArgs>(this.WizardPageClosing);
            this.wpbbWorkspace.Closed += new System.EventHandler<WorkspaceEventArgs>(this.wpbbWorkspace_Close);
            this.wpbbWorkspace.Cancel += new System.EventHandler<WorkspaceCancelEventArgs>(this.wpbbWorkspace_Cancel);
            this.wpbbWorkspace.Help += new System.EventHandler<WorkspaceEventArgs>(this.wpbbWorkspace_Help);
            // 
            // gcLeft
            // 
            this.gcLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcLeft.Location = new System.Drawing.Point(0, 0);
            this.gcLeft.Name = "gcLeft";
            this.gcLeft.ShowCaption = false;
            this.gcLeft.Size = new System.Drawing.Size(7, 485);
            this.gcLeft.TabIndex = 3;
            // 
            // gcTop
            // 
            this.gcTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcTop.Location = new System.Drawing.Point(7, 0);
            this.gcTop.Name = "gcTop";
            this.gcTop.ShowCaption = false;
            this.gcTop.Size = new System.Drawing.Size(869, 7);
            this.gcTop.TabIndex = 4;
            // 
            // gcBottom
            // 
            this.gcBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcBottom.Location = new System.Drawing.Point(7, 478);
            this.gcBottom.Name = "gcBottom";
            this.gcBottom.ShowCaption = false;
            this.gcBottom.Size = new System.Drawing.Size(869, 7);
            this.gcBottom.TabIndex = 5;
            // 
            // gcRight
            // 
            this.gcRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcRight.Location = new System.Drawing.Point(869, 7);
            this.gcRight.Name = "gcRight";
            this.gcRight.ShowCaption = false;
            this.gcRight.Size = new System.Drawing.Size(7, 471);
            this.gcRight.TabIndex = 6;
            // 
            // gcCenter
            //  
            this.gcCenter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcCenter.Location = new System.Drawing.Point(228, 7);
            this.gcCenter.Name = "gcCenter";
            this.gcCenter.ShowCaption = false;
            this.gcCenter.Size = new System.Drawing.Size(7, 471);
            this.gcCenter.TabIndex = 9;
            this.gcCenter.Text = "groupControl1";
            // 
            // wpWorkspace
            // 
            this.wpWorkspace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.wpWorkspace.Appearance.Options.UseBackColor = true;
            this.wpWorkspace.BorderRadiusBottom = 12;
            this.wpWorkspace.BorderRadiusTop = 12;
            this.wpWorkspace.BorderWidth = 0;
            this.wpWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wpWorkspace.HeaderHeight = 85;
            this.wpWorkspace.Location = new System.Drawing.Point(235, 7);
            this.wpWorkspace.Name = "wpWorkspace";
            this.wpWorkspace.Size = new System.Drawing.Size(634, 471);
            this.wpWorkspace.TabIndex = 10;
            // 
            // wpsWorkspace
            // 
            this.wpsWorkspace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.wpsWorkspace.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.wpsWorkspace.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.wpsWorkspace.Appearance.Options.UseBackColor = true;
            this.wpsWorkspace.Appearance.Options.UseBorderColor = true;
            this.wpsWorkspace.Dock = System.Windows.Forms.DockStyle.Left;
            this.wpsWorkspace.Location = new System.Drawing.Point(7, 7);
            this.wpsWorkspace.Name = "wpsWorkspace";
            this.wpsWorkspace.PlausiActiveWizardPage = null;
            this.wpsWorkspace.RandomAccess = true;
            this.wpsWorkspace.Size = new System.Drawing.Size(221, 471);
            this.wpsWorkspace.TabIndex = 1;
            this.wpsWorkspace.WorkItem = null;
            this.wpsWorkspace.SmartPartActivated += new System.EventHandler<WorkspaceEventArgs>(this.WizardPageActivated);
            this.wpsWorkspace.SmartPartClosing += new System.EventHandler<WorkspaceCancelEventArgs>(this.WizardPageClosing);
            // 
            // WizardWorkspace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wpWorkspace);
            this.Controls.Add(this.gcCenter);
            this.Controls.Add(this.wpsWorkspace);
            this.Controls.Add(this.gcRight);
            this.Controls.Add(this.gcBottom);
            this.Controls.Add(this.gcTop);
            this.Controls.Add(this.gcLeft);
            this.Controls.Add(this.gcButtons);
            this.Name = "WizardWorkspace";
            this.Size = new System.Drawing.Size(876, 530);
            ((System.ComponentModel.ISupportInitialize)(this.gcButtons)).EndInit();
            this.gcButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCenter)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
