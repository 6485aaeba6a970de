namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Forms
{
    partial class DownloadFileForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadFileForm));
            this._labelTitle = new System.Windows.Forms.Label();
            this._labelFileName = new System.Windows.Forms.Label();
            this._labelFilePath = new System.Windows.Forms.Label();
            this._labelFooter = new System.Windows.Forms.Label();
            this._textBoxFileName = new System.Windows.Forms.TextBox();
            this._textBoxFilePath = new System.Windows.Forms.TextBox();
            this._buttonOk = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._buttonFind = new System.Windows.Forms.Button();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // _labelTitle
            // 
            resources.ApplyResources(this._labelTitle, "_labelTitle");
            this._labelTitle.Name = "_labelTitle";
            // 
            // _labelFileName
            // 
            resources.ApplyResources(this._labelFileName, "_labelFileName");
            this._labelFileName.Name = "_labelFileName";
            // 
            // _labelFilePath
            // 
            resources.ApplyResources(this._labelFilePath, "_labelFilePath");
            this._labelFilePath.Name = "_labelFilePath";
            // 
            // _labelFooter
            // 
            resources.ApplyResources(this._labelFooter, "_labelFooter");
            this._labelFooter.Name = "_labelFooter";
            // 
            // _textBoxFileName
            // 
            resources.ApplyResources(this._textBoxFileName, "_textBoxFileName");
            this._textBoxFileName.Name = "_textBoxFileName";
            // 
            // _textBoxFilePath
            // 
            resources.ApplyResources(this._textBoxFilePath, "_textBoxFilePath");
            this._textBoxFilePath.Name = "_textBoxFilePath";
            this._textBoxFilePath.TextChanged += new System.EventHandler(this._textBoxFilePath_TextChanged);
            // 
            // _buttonOk
            // 
            resources.ApplyResources(this._buttonOk, "_buttonOk");
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // _buttonCancel
            // 
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _buttonFind
            // 
            resources.ApplyResources(this._buttonFind, "_buttonFind");
            this._buttonFind.Name = "_buttonFind";
            this._buttonFind.UseVisualStyleBackColor = true;
            this._buttonFind.Click += new System.EventHandler(this._buttonFind_Click);
            // 
            // DownloadFileForm
            // 
            this.AcceptButton = this._buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.Controls.Add(this._buttonFind);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this._textBoxFilePath);
            this.Controls.Add(this._textBoxFileName);
            this.Controls.Add(this._labelFooter);
            this.Controls.Add(this._labelFilePath);
            this.Controls.Add(this._labelFileName);
            this.Controls.Add(this._labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadFileForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DownloadFileForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelTitle;
        private System.Windows.Forms.Label _labelFileName;
        private System.Windows.Forms.Label _labelFilePath;
        private System.Windows.Forms.Label _labelFooter;
        private System.Windows.Forms.TextBox _textBoxFileName;
        private System.Windows.Forms.TextBox _textBoxFilePath;
        private System.Windows.Forms.Button _buttonOk;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.Button _buttonFind;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
    }
}
