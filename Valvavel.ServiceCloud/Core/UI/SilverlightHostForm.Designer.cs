namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// Designer-Code für das <see cref="SilverlightHostForm"/>-Form.
    /// </summary>
    public partial class SilverlightHostForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SilverlightHostControl silverlightHostControl;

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
        private void InitializeComponent()
        {
            this.silverlightHostControl = new Valvavel.ServiceCloud.Core.UI.SilverlightHostControl();
            this.SuspendLayout();
            // 
            // silverlightHostControl
            // 
            this.silverlightHostControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.silverlightHostControl.Location = new System.Drawing.Point(0, 0);
            this.silverlightHostControl.Name = "silverlightHostControl";
            this.silverlightHostControl.Size = new System.Drawing.Size(292, 266);
            this.silverlightHostControl.TabIndex = 0;
            // 
            // SilverlightHostForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.silverlightHostControl);
            this.Name = "SilverlightHostForm";
            this.Text = "SilverlightHostForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
