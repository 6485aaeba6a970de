namespace Lannetra.Components.OfficeExport.Word
{
    partial class LetterToDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnResultFilePath;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Button btnTemplateFilePath;
        private PathLinkLabel lnkResultFilePath;
        private PathLinkLabel lnkTemplateFilePath;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStandard;
        private System.Windows.Forms.Button btnHelp;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnResultFilePath = new System.Windows.Forms.Button();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.btnTemplateFilePath = new System.Windows.Forms.Button();
            this.lnkTemplateFilePath = new PathLinkLabel();
            this.lnkResultFilePath = new PathLinkLabel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnStandard = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Geben Sie einen Betreff für den Brief an";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "&Betreff:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Speichern unter:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Dokumentvorlage:";
            // 
            // btnResultFilePath
            // 
            this.btnResultFilePath.Image = Resource.lupe;
            this.btnResultFilePath.Location = new System.Drawing.Point(518, 86);
            this.btnResultFilePath.Name = "btnResultFilePath";
            this.btnResultFilePath.Size = new System.Drawing.Size(32, 23);
            this.btnResultFilePath.TabIndex = 5;
            this.btnResultFilePath.UseVisualStyleBackColor = true;
            this.btnResultFilePath.Click += new System.EventHandler(this.btnResultFilePath_Click);
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(84, 37);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(425, 20);
            this.txtSubject.TabIndex = 2;
            // 
            // btnTemplateFilePath
            // 
            this.btnTemplateFilePath.Image = Resource.lupe;
            this.btnTemplateFilePath.Location = new System.Drawing.Point(518, 135);
            this.btnTemplateFilePath.Name = "btnTemplateFilePath";
            this.btnTemplateFilePath.Size = new System.Drawing.Size(32, 23);
            this.btnTemplateFilePath.TabIndex = 8;
            this.btnTemplateFilePath.UseVisualStyleBackColor = true;
            this.btnTemplateFilePath.Click += new System.EventHandler(this.btnTemplateFilePath_Click);
            // 
            // lnkTemplateFilePath
            // 
            this.lnkTemplateFilePath.AutoEllipsis = true;
            this.lnkTemplateFilePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lnkTemplateFilePath.Location = new System.Drawing.Point(13, 136);
            this.lnkTemplateFilePath.Name = "lnkTemplateFilePath";
            this.lnkTemplateFilePath.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lnkTemplateFilePath.Size = new System.Drawing.Size(494, 20);
            this.lnkTemplateFilePath.TabIndex = 7;
            this.lnkTemplateFilePath.TabStop = true;
            this.lnkTemplateFilePath.Text = "lnkTemplateFilePath";
            this.lnkTemplateFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFilePath_LinkClicked);
            // 
            // lnkResultFilePath
            // 
            this.lnkResultFilePath.AutoEllipsis = true;
            this.lnkResultFilePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lnkResultFilePath.Location = new System.Drawing.Point(13, 88);
            this.lnkResultFilePath.Name = "lnkResultFilePath";
            this.lnkResultFilePath.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lnkResultFilePath.Size = new System.Drawing.Size(497, 20);
            this.lnkResultFilePath.TabIndex = 4;
            this.lnkResultFilePath.TabStop = true;
            this.lnkResultFilePath.Text = "lnkResultFilePath";
            this.lnkResultFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFilePath_LinkClicked);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(414, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(136, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Speichern && Anzeigen";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(556, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnStandard
            // 
            this.btnStandard.Location = new System.Drawing.Point(556, 135);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(98, 23);
            this.btnStandard.TabIndex = 9;
            this.btnStandard.Text = "Standard";
            this.btnStandard.UseVisualStyleBackColor = true;
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Image = Resource.help;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(3, 179);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btnHelp.Size = new System.Drawing.Size(75, 29);
            this.btnHelp.TabIndex = 12;
            this.btnHelp.TabStop = false;
            this.btnHelp.Text = "Hilfe";
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // LetterToDialog
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(665, 216);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnStandard);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lnkTemplateFilePath);
            this.Controls.Add(this.lnkResultFilePath);
            this.Controls.Add(this.btnTemplateFilePath);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.btnResultFilePath);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LetterToDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Brief an";
            this.Load += new System.EventHandler(this.LetterToDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.LetterToDialog_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
