/*
 * Base class for wizard pages: a rounded control with no header band that exposes Enter, Leave and
 * validation hooks to internal callers. FireValidatePage runs the overridable OnValidatingPage
 * with a fresh CancelEventArgs and reports whether the page may be left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
    public class WizardPageBase : RoundedUserControl, IWizardPage
    {        
        private System.ComponentModel.IContainer components;

        public WizardPageBase()
        {
            InitializeComponent();
        }
                
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        /// <summary>
        /// Lets internal code run the page's Enter and Leave handling without a real focus change.
        /// </summary>
        internal void FireEnter(EventArgs e)
        {
            OnEnter(e);
        }
        
        internal void FireLeave(EventArgs e)
        {
            OnLeave(e);
        }

        protected virtual void OnValidatingPage(CancelEventArgs e)
        {
        }

        internal bool FireValidatePage()
        {            
            CancelEventArgs ce = new CancelEventArgs();

            OnValidatingPage(ce);

            // True unless an override sets Cancel; the empty base method always yields true.
            return !ce.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WizardPageBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderHeight = 0;
            this.Name = "WizardPageBase";
            this.Size = new System.Drawing.Size(220, 204);
            this.ResumeLayout(false);

        }
        #endregion        

        #region IWizardPage interface
        string IWizardPage.Name
        {
            get
            {
                return base.Name;
            }
        }

        bool IWizardPage.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        #endregion
    }
}
