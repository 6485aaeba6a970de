/*
 * Hosts smart parts as controls in the left or right panel of a DevExpress split container. Public
 * IWorkspace calls are passed on to a WorkspaceComposer built around this instance, and the
 * IComposableWorkspace members OnShow and OnClose place controls in the panels and remove them.
 * _internalDictionary records which info each shown control was placed with. The page-event
 * handlers and the Raise methods turn activation and closing notices into the public
 * SmartPartActivated and SmartPartClosing events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

using DevExpress.XtraEditors;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
    public class SplitterWorkspace : UserControl, IComposableWorkspace<Control, SplitterSmartPartInfo>, IPresentableWorkspace, IWorkspace
    {
        /// <summary>
        /// Holds the list of smart parts and the active one; the SmartParts, ActiveSmartPart and
        /// Presenter getters read from it.
        /// </summary>
        WorkspaceComposer<Control, SplitterSmartPartInfo> composer;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl sccMain;

        public SplitterWorkspace()
        {
            composer = new WorkspaceComposer<Control, SplitterSmartPartInfo>(this);

            InitializeComponent();
        }

        public event EventHandler PresenterChanged;

        protected void WizardPageActivated(object sender, WorkspaceEventArgs e)
        {
            RaiseSmartPartActivated(e);
        }

        private void WizardPageClosed(object sender, WorkspaceEventArgs e)
        {
        }

        private void WizardPageClosing(object sender, WorkspaceCancelEventArgs e)
        {
            RaiseSmartPartClosing(e);
        }

        private void ControlDisposed(object sender, EventArgs e)
        {
            // Empties both panels whenever a control this handler is attached to is disposed.
            sccMain.Panel1.Controls.Clear();
            sccMain.Panel2.Controls.Clear();            
        }

        /// <summary>
        /// Keyed by control; Dictionary.Add throws for a duplicate key, so showing a control that
        /// is already recorded fails before it is added to a panel.
        /// </summary>
        private Dictionary<Control, SplitterSmartPartInfo> _internalDictionary = new Dictionary<Control, SplitterSmartPartInfo>();

        private void ShowWizardPage(Control control, SplitterSmartPartInfo smartPartInfo)
        {
            _internalDictionary.Add(control, smartPartInfo);
            
            // Only the Left location uses Panel1; any other location puts the control in Panel2.
            if (smartPartInfo.Location == SplitterWorkspaceLocation.Left)
            {
                sccMain.Panel1.Controls.Add(control);
            }
            else
            {
                sccMain.Panel2.Controls.Add(control);
            }

            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Behandelt den Load event des Wkx.
        /// </summary>
        /// <param name="e">
        /// Ein System.EventArgs object das die Ereignisdaten verwaltet.
        /// </param>
        protected override void OnLoad(System.EventArgs e)
        {
            // PresenterChanged fires before base.OnLoad, so its handlers run before any Load event
            // handler.
            if (this.PresenterChanged != null)
            {
                this.PresenterChanged(this, new EventArgs());
            }

            base.OnLoad(e);
        }

        public void OnActivate(Control smartPart)
        {
        }

        public void OnApplySmartPartInfo(Control smartPart, SplitterSmartPartInfo smartPartInfo)
        {
        }

        public void OnShow(Control smartPart, SplitterSmartPartInfo smartPartInfo)
        {
            ShowWizardPage(smartPart, smartPartInfo);
        }

        public void OnHide(Control smartPart)
        {
        }

        public void OnClose(Control smartPart)
        {
            // The control is removed from both panels because removing a control that a collection
            // does not hold does nothing; a missing dictionary key is also ignored.
            if (smartPart != null)
            {
                smartPart.Disposed -= ControlDisposed;
                sccMain.Panel1.Controls.Remove(smartPart);
                sccMain.Panel2.Controls.Remove(smartPart);
                _internalDictionary.Remove(smartPart);
            }
        }

        public void RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
            this.OnSmartPartActivated(e);
        }

        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            this.OnSmartPartClosing(e);
        }

        public SplitterSmartPartInfo ConvertFrom(ISmartPartInfo source)
        {
            return SmartPartInfo.ConvertTo<SplitterSmartPartInfo>(source);
        }        

        #region IWorkspace interface

        public IWorkspacePresenter Presenter
        {
            get { return composer.Presenter; }
            // Assigned values are discarded; the presenter always comes from the composer.
            set { }
        }
        
        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;
        
        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.ObjectModel.ReadOnlyCollection<object> SmartParts
        {
            get
            {
                return composer.SmartParts;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ActiveSmartPart
        {
            get
            {
                return composer.ActiveSmartPart;
            }
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            composer.Show(smartPart, smartPartInfo);
        }

        public void Show(object smartPart)
        {
            composer.Show(smartPart);
        }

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
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            composer.ApplySmartPartInfo(smartPart, smartPartInfo);
        }

        protected virtual void OnSmartPartActivated(WorkspaceEventArgs e)
        {
            if (SmartPartActivated != null)
            {
                SmartPartActivated(this, e);
            }
        }

        protected virtual void OnSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            if (SmartPartClosing != null)
            {
                SmartPartClosing(this, e);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sccMain = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.sccMain)).BeginInit();
            this.sccMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // sccMain
            // 
            this.sccMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            this.sccMain.Location = new System.Drawing.Point(0, 0);
            this.sccMain.Name = "sccMain";
            // 
            // sccMain.Panel1
            // 
            this.sccMain.Panel1.Text = "Panel1";
            // 
            // sccMain.Panel2
            // 
            this.sccMain.Panel2.Text = "Panel2";
            this.sccMain.Size = new System.Drawing.Size(600, 500);
            this.sccMain.SplitterPosition = 200;
            this.sccMain.TabIndex = 0;
            this.sccMain.Text = "splitContainerControl1";
            // 
            // SplitterWorkspace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sccMain);
            this.Name = "SplitterWorkspace";
            this.Size = new System.Drawing.Size(600, 500);
            ((System.ComponentModel.ISupportInitialize)(this.sccMain)).EndInit();
            this.sccMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
