namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Designer-Code für Monitor-Form.
    /// </summary>
    partial class ServiceCloudDiagnoseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageDiagnose;
        private System.Windows.Forms.TabPage tabPageTool;
        private DiagnosePage diagnosePage;
        private ToolPage toolPage;
        private System.Windows.Forms.TabPage tabPageInfo;
        private InfoPage infoPage;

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
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", Justification = "ServiceCloudDiagnose is an internal tool, where i spare the effort")]
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.infoPage = new Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose.InfoPage();
            this.tabPageDiagnose = new System.Windows.Forms.TabPage();
            this.diagnosePage = new Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose.DiagnosePage();
            this.tabPageTool = new System.Windows.Forms.TabPage();
            this.toolPage = new Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose.ToolPage();
            this.tabControl.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageDiagnose.SuspendLayout();
            this.tabPageTool.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.tabPageInfo);
            this.tabControl.Controls.Add(this.tabPageTool);
            this.tabControl.Controls.Add(this.tabPageDiagnose);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1151, 827);
            this.tabControl.TabIndex = 0;
            //
            // tabPageInfo
            //
            this.tabPageInfo.Controls.Add(this.infoPage);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(1143, 801);
            this.tabPageInfo.TabIndex = 2;
            this.tabPageInfo.Text = "Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            //
            // infoPage
            //
            this.infoPage.Certificates = null;
            this.infoPage.Data = null;
            this.infoPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPage.Location = new System.Drawing.Point(3, 3);
            this.infoPage.Name = "infoPage";
            this.infoPage.Size = new System.Drawing.Size(1137, 795);
            this.infoPage.TabIndex = 0;
            //
            // tabPageDiagnose
            //
            this.tabPageDiagnose.Controls.Add(this.diagnosePage);
            this.tabPageDiagnose.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiagnose.Name = "tabPageDiagnose";
            this.tabPageDiagnose.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiagnose.Size = new System.Drawing.Size(1143, 801);
            this.tabPageDiagnose.TabIndex = 0;
            this.tabPageDiagnose.Text = "Diagnose";
            this.tabPageDiagnose.UseVisualStyleBackColor = true;
            //
            // diagnosePage
            //
            this.diagnosePage.Data = null;
            this.diagnosePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosePage.Location = new System.Drawing.Point(3, 3);
            this.diagnosePage.Name = "diagnosePage";
            this.diagnosePage.Size = new System.Drawing.Size(1107, 706);
            this.diagnosePage.TabIndex = 1;
            //
            // tabPageTool
            //
            this.tabPageTool.Controls.Add(this.toolPage);
            this.tabPageTool.Location = new System.Drawing.Point(4, 22);
            this.tabPageTool.Name = "tabPageTool";
            this.tabPageTool.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTool.Size = new System.Drawing.Size(1143, 801);
            this.tabPageTool.TabIndex = 1;
            this.tabPageTool.Text = "Tools";
            this.tabPageTool.UseVisualStyleBackColor = true;
            //
            // toolPage
            //
            this.toolPage.Data = null;
            this.toolPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolPage.Location = new System.Drawing.Point(3, 3);
            this.toolPage.Name = "toolPage";
            this.toolPage.Size = new System.Drawing.Size(1137, 795);
            this.toolPage.TabIndex = 0;
            //
            // ServiceCloudDiagnoseForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 827);
            this.Controls.Add(this.tabControl);
            this.Name = "ServiceCloudDiagnoseForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ServiceCloud Diagnose und Tools";
            this.Load += new System.EventHandler(this.ServiceCloudDiagnoseForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageDiagnose.ResumeLayout(false);
            this.tabPageTool.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
