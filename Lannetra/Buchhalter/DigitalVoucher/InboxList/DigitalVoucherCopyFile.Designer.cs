namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    partial class DigitalVoucherCopyFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonCopyReplace;
        private System.Windows.Forms.Button buttonNotCopy;
        private System.Windows.Forms.Button buttonCopyRename;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelCopyReplace;
        private System.Windows.Forms.Label labelNotCopy;
        private System.Windows.Forms.Label labelCopyRename;
        private System.Windows.Forms.Label labelCopyRenameInfo;
        private System.Windows.Forms.Label labelNotCopyInfo;
        private System.Windows.Forms.Label labelCopyReplaceInfo;
        private System.Windows.Forms.Label labelSubTitle;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonCopyReplace = new System.Windows.Forms.Button();
            this.buttonNotCopy = new System.Windows.Forms.Button();
            this.buttonCopyRename = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelCopyReplace = new System.Windows.Forms.Label();
            this.labelNotCopy = new System.Windows.Forms.Label();
            this.labelCopyRename = new System.Windows.Forms.Label();
            this.labelCopyRenameInfo = new System.Windows.Forms.Label();
            this.labelNotCopyInfo = new System.Windows.Forms.Label();
            this.labelCopyReplaceInfo = new System.Windows.Forms.Label();
            this.labelSubTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();

            //
            // labelTitle
            //
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(420, 40);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Es befindet sich bereits ein Beleg mit demselben Namen\r\nin Ihrem Eingangskorb.\r\n";

            //
            // buttonCopyReplace
            //
            this.buttonCopyReplace.Location = new System.Drawing.Point(12, 90);
            this.buttonCopyReplace.Name = "buttonCopyReplace";
            this.buttonCopyReplace.Size = new System.Drawing.Size(420, 25);
            this.buttonCopyReplace.TabIndex = 1;
            this.buttonCopyReplace.Text = "&Kopieren und ersetzen";
            this.buttonCopyReplace.UseVisualStyleBackColor = true;
            this.buttonCopyReplace.Click += new System.EventHandler(this.ButtonCopyReplaceClick);

            //
            // buttonNotCopy
            //
            this.buttonNotCopy.Location = new System.Drawing.Point(12, 175);
            this.buttonNotCopy.Name = "buttonNotCopy";
            this.buttonNotCopy.Size = new System.Drawing.Size(420, 25);
            this.buttonNotCopy.TabIndex = 2;
            this.buttonNotCopy.Text = "&Nicht kopieren";
            this.buttonNotCopy.UseVisualStyleBackColor = true;
            this.buttonNotCopy.Click += new System.EventHandler(this.ButtonNotCopyClick);

            //
            // buttonCopyRename
            //
            this.buttonCopyRename.Location = new System.Drawing.Point(12, 260);
            this.buttonCopyRename.Name = "buttonCopyRename";
            this.buttonCopyRename.Size = new System.Drawing.Size(420, 25);
            this.buttonCopyRename.TabIndex = 3;
            this.buttonCopyRename.Text = "Kopieren, aber &beide Belege behalten";
            this.buttonCopyRename.UseVisualStyleBackColor = true;
            this.buttonCopyRename.Click += new System.EventHandler(this.ButtonCopyRenameClick);

            //
            // buttonCancel
            //
            this.buttonCancel.Location = new System.Drawing.Point(12, 345);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(420, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);

            //
            // labelCopyReplace
            //
            this.labelCopyReplace.Location = new System.Drawing.Point(12, 118);
            this.labelCopyReplace.Name = "labelCopyReplace";
            this.labelCopyReplace.Size = new System.Drawing.Size(420, 20);
            this.labelCopyReplace.TabIndex = 5;
            this.labelCopyReplace.Text = "Beleg im Eingangskorb durch den zu kopierenden Beleg ersetzen.";

            //
            // labelNotCopy
            //
            this.labelNotCopy.Location = new System.Drawing.Point(12, 203);
            this.labelNotCopy.Name = "labelNotCopy";
            this.labelNotCopy.Size = new System.Drawing.Size(420, 20);
            this.labelNotCopy.TabIndex = 6;
            this.labelNotCopy.Text = "Der folgende Beleg wird im Eingangskorb belassen.";

            //
            // labelCopyRename
            //
            this.labelCopyRename.Location = new System.Drawing.Point(12, 288);
            this.labelCopyRename.Name = "labelCopyRename";
            this.labelCopyRename.Size = new System.Drawing.Size(420, 20);
            this.labelCopyRename.TabIndex = 7;
            this.labelCopyRename.Text = "Der zu kopierende Beleg wird umbenannt.";

            //
            // labelCopyRenameInfo
            //
            this.labelCopyRenameInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyRenameInfo.Location = new System.Drawing.Point(12, 308);
            this.labelCopyRenameInfo.Name = "labelCopyRenameInfo";
            this.labelCopyRenameInfo.Size = new System.Drawing.Size(420, 30);
            this.labelCopyRenameInfo.TabIndex = 7;
            this.labelCopyRenameInfo.Text = "XX";

            //
            // labelNotCopyInfo
            //
            this.labelNotCopyInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotCopyInfo.Location = new System.Drawing.Point(12, 223);
            this.labelNotCopyInfo.Name = "labelNotCopyInfo";
            this.labelNotCopyInfo.Size = new System.Drawing.Size(420, 30);
            this.labelNotCopyInfo.TabIndex = 7;
            this.labelNotCopyInfo.Text = "XX";

            //
            // labelCopyReplaceInfo
            //
            this.labelCopyReplaceInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyReplaceInfo.Location = new System.Drawing.Point(12, 138);
            this.labelCopyReplaceInfo.Name = "labelCopyReplaceInfo";
            this.labelCopyReplaceInfo.Size = new System.Drawing.Size(420, 30);
            this.labelCopyReplaceInfo.TabIndex = 7;
            this.labelCopyReplaceInfo.Text = "XX";

            //
            // labelSubTitle
            //
            this.labelSubTitle.Location = new System.Drawing.Point(12, 49);
            this.labelSubTitle.Name = "labelSubTitle";
            this.labelSubTitle.Size = new System.Drawing.Size(420, 20);
            this.labelSubTitle.TabIndex = 0;
            this.labelSubTitle.Text = "Klicken Sie auf den Beleg den Sie behalten möchten.";

            //
            // DigitalVoucherCopyFile
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(444, 383);
            this.Controls.Add(this.labelCopyReplaceInfo);
            this.Controls.Add(this.labelNotCopyInfo);
            this.Controls.Add(this.labelCopyRenameInfo);
            this.Controls.Add(this.labelCopyRename);
            this.Controls.Add(this.labelNotCopy);
            this.Controls.Add(this.labelCopyReplace);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonCopyRename);
            this.Controls.Add(this.buttonNotCopy);
            this.Controls.Add(this.labelSubTitle);
            this.Controls.Add(this.buttonCopyReplace);
            this.Controls.Add(this.labelTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DigitalVoucherCopyFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Belege kopieren";
            this.ResumeLayout(false);
        }
    }
}
