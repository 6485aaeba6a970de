namespace Lannetra.Components.Registration.Wizard
{
    using System.Windows.Forms;

    partial class RegistrationWizardForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationWizardForm));
            this._webBrowser = new AxLxHtmlCtl.AxLxHtmlControl();
            ((System.ComponentModel.ISupportInitialize)(this._webBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // _webBrowser
            // 
            this._webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._webBrowser.Enabled = true;
            this._webBrowser.Location = new System.Drawing.Point(0, 0);
            this._webBrowser.Name = "_webBrowser";
            this._webBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_webBrowser.OcxState")));
            this._webBrowser.Size = new System.Drawing.Size(815, 582);
            this._webBrowser.TabIndex = 0;
            this._webBrowser.OnBeforeNavigate2 += new AxLxHtmlCtl.DLxHtmlControlEvents_OnBeforeNavigate2EventHandler(this._webBrowser_OnBeforeNavigate2);
            this._webBrowser.OnDocumentComplete += new AxLxHtmlCtl.DLxHtmlControlEvents_OnDocumentCompleteEventHandler(this._webBrowser_OnDocumentComplete);
            // 
            // RegistrationWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 582);
            this.Controls.Add(this._webBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kostenloses Update anfordern";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegistrationWizardForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._webBrowser)).EndInit();
            this.ResumeLayout(false);
        }

        private AxLxHtmlCtl.AxLxHtmlControl _webBrowser;
    }
}
