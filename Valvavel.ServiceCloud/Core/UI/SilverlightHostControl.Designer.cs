namespace Valvavel.ServiceCloud.Core.UI
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// Designer-Code für das Silverlight-Control.
    /// </summary>
    public partial class SilverlightHostControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AxLxHtmlCtl.AxLxHtmlControl htmlControl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SilverlightHostControl));
            this.htmlControl = new AxLxHtmlCtl.AxLxHtmlControl();
            ((System.ComponentModel.ISupportInitialize)(this.htmlControl)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlControl
            // 
            this.htmlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlControl.Enabled = true;
            this.htmlControl.Location = new System.Drawing.Point(0, 0);
            this.htmlControl.Name = "htmlControl";
            this.htmlControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axLxHtmlControl1.OcxState")));
            this.htmlControl.Size = new System.Drawing.Size(294, 281);
            this.htmlControl.TabIndex = 0;
            // 
            // SilverlightHostControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.htmlControl);
            this.Name = "SilverlightHostControl";
            this.Size = new System.Drawing.Size(294, 281);
            ((System.ComponentModel.ISupportInitialize)(this.htmlControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
