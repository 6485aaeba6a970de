namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Forms
{
    partial class DeleteConfirmationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteConfirmationForm));
            this._labelTop = new System.Windows.Forms.Label();
            this._labelConfirm = new System.Windows.Forms.Label();
            this._buttonYes = new System.Windows.Forms.Button();
            this._labelFooter = new System.Windows.Forms.Label();
            this._labelDate = new System.Windows.Forms.Label();
            this._labelUser = new System.Windows.Forms.Label();
            this._labelCompany = new System.Windows.Forms.Label();
            this._labelDateValue = new System.Windows.Forms.Label();
            this._labelUserValue = new System.Windows.Forms.Label();
            this._labelCompanyValue = new System.Windows.Forms.Label();
            this._buttonNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelTop
            // 
            resources.ApplyResources(this._labelTop, "_labelTop");
            this._labelTop.Name = "_labelTop";
            // 
            // _labelConfirm
            // 
            resources.ApplyResources(this._labelConfirm, "_labelConfirm");
            this._labelConfirm.Name = "_labelConfirm";
            // 
            // _buttonYes
            // 
            resources.ApplyResources(this._buttonYes, "_buttonYes");
            this._buttonYes.Name = "_buttonYes";
            this._buttonYes.UseVisualStyleBackColor = true;
            this._buttonYes.Click += new System.EventHandler(this._buttonYes_Click);
            // 
            // _labelFooter
            // 
            resources.ApplyResources(this._labelFooter, "_labelFooter");
            this._labelFooter.Name = "_labelFooter";
            // 
            // _labelDate
            // 
            resources.ApplyResources(this._labelDate, "_labelDate");
            this._labelDate.Name = "_labelDate";
            // 
            // _labelUser
            // 
            resources.ApplyResources(this._labelUser, "_labelUser");
            this._labelUser.Name = "_labelUser";
            // 
            // _labelCompany
            // 
            resources.ApplyResources(this._labelCompany, "_labelCompany");
            this._labelCompany.Name = "_labelCompany";
            // 
            // _labelDateValue
            // 
            resources.ApplyResources(this._labelDateValue, "_labelDateValue");
            this._labelDateValue.Name = "_labelDateValue";
            // 
            // _labelUserValue
            // 
            resources.ApplyResources(this._labelUserValue, "_labelUserValue");
            this._labelUserValue.Name = "_labelUserValue";
            // 
            // _labelCompanyValue
            // 
            resources.ApplyResources(this._labelCompanyValue, "_labelCompanyValue");
            this._labelCompanyValue.Name = "_labelCompanyValue";
            // 
            // _buttonNo
            // 
            resources.ApplyResources(this._buttonNo, "_buttonNo");
            this._buttonNo.Name = "_buttonNo";
            this._buttonNo.UseVisualStyleBackColor = true;
            this._buttonNo.Click += new System.EventHandler(this._buttonNo_Click);
            // 
            // DeleteConfirmationForm
            // 
            this.AcceptButton = this._buttonYes;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._buttonNo);
            this.Controls.Add(this._labelCompanyValue);
            this.Controls.Add(this._labelUserValue);
            this.Controls.Add(this._labelDateValue);
            this.Controls.Add(this._labelCompany);
            this.Controls.Add(this._labelUser);
            this.Controls.Add(this._labelDate);
            this.Controls.Add(this._labelFooter);
            this.Controls.Add(this._buttonYes);
            this.Controls.Add(this._labelConfirm);
            this.Controls.Add(this._labelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteConfirmationForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelTop;
        private System.Windows.Forms.Label _labelConfirm;
        private System.Windows.Forms.Button _buttonYes;
        private System.Windows.Forms.Label _labelFooter;
        private System.Windows.Forms.Label _labelDate;
        private System.Windows.Forms.Label _labelUser;
        private System.Windows.Forms.Label _labelCompany;
        private System.Windows.Forms.Label _labelDateValue;
        private System.Windows.Forms.Label _labelUserValue;
        private System.Windows.Forms.Label _labelCompanyValue;
        private System.Windows.Forms.Button _buttonNo;
    }
}
