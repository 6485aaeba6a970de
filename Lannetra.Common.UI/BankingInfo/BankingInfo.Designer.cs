namespace Lannetra.Common.UI.BankingInfo
{
    partial class BankingInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankingInfo));
            this._btnBLZ = new Axgarrilor.AxLxBLZ();
            this._lblBankAccountNumber = new System.Windows.Forms.Label();
            this._lblBLZ = new System.Windows.Forms.Label();
            this._lblBankName = new System.Windows.Forms.Label();
            this._lblIBAN = new System.Windows.Forms.Label();
            this._lblBIC = new System.Windows.Forms.Label();
            this._txtBankAccountNumber = new System.Windows.Forms.TextBox();
            this._txtBLZ = new System.Windows.Forms.TextBox();
            this._txtBankname = new System.Windows.Forms.TextBox();
            this._txtBIC = new System.Windows.Forms.TextBox();
            this._maskedTxtIBAN = new System.Windows.Forms.MaskedTextBox();
            this._txtIBANInvisible = new System.Windows.Forms.TextBox();
            this._btnIBANBICGeneratorWrapper = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._btnBLZ)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnBLZ
            // 
            this._btnBLZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBLZ.Enabled = true;
            this._btnBLZ.Location = new System.Drawing.Point(261, 26);
            this._btnBLZ.Name = "_btnBLZ";
            this._btnBLZ.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_btnBLZ.OcxState")));
            this._btnBLZ.Size = new System.Drawing.Size(27, 22);
            this._btnBLZ.TabIndex = 4;
            // 
            // _lblBankAccountNumber
            // 
            this._lblBankAccountNumber.AutoSize = true;
            this._lblBankAccountNumber.Location = new System.Drawing.Point(0, 3);
            this._lblBankAccountNumber.Name = "_lblBankAccountNumber";
            this._lblBankAccountNumber.Size = new System.Drawing.Size(52, 13);
            this._lblBankAccountNumber.TabIndex = 0;
            this._lblBankAccountNumber.Text = "Konto-Nr.";
            // 
            // _lblBLZ
            // 
            this._lblBLZ.AutoSize = true;
            this._lblBLZ.Location = new System.Drawing.Point(0, 29);
            this._lblBLZ.Name = "_lblBLZ";
            this._lblBLZ.Size = new System.Drawing.Size(27, 13);
            this._lblBLZ.TabIndex = 2;
            this._lblBLZ.Text = "BLZ";
            // 
            // _lblBankName
            // 
            this._lblBankName.AutoSize = true;
            this._lblBankName.Location = new System.Drawing.Point(0, 55);
            this._lblBankName.Name = "_lblBankName";
            this._lblBankName.Size = new System.Drawing.Size(32, 13);
            this._lblBankName.TabIndex = 5;
            this._lblBankName.Text = "Bank";
            // 
            // _lblIBAN
            // 
            this._lblIBAN.AutoSize = true;
            this._lblIBAN.Location = new System.Drawing.Point(0, 81);
            this._lblIBAN.Name = "_lblIBAN";
            this._lblIBAN.Size = new System.Drawing.Size(32, 13);
            this._lblIBAN.TabIndex = 7;
            this._lblIBAN.Text = "IBAN";
            // 
            // _lblBIC
            // 
            this._lblBIC.AutoSize = true;
            this._lblBIC.Location = new System.Drawing.Point(0, 107);
            this._lblBIC.Name = "_lblBIC";
            this._lblBIC.Size = new System.Drawing.Size(24, 13);
            this._lblBIC.TabIndex = 10;
            this._lblBIC.Text = "BIC";
            // 
            // _txtBankAccountNumber
            // 
            this._txtBankAccountNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBankAccountNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtBankAccountNumber.Location = new System.Drawing.Point(61, 0);
            this._txtBankAccountNumber.Name = "_txtBankAccountNumber";
            this._txtBankAccountNumber.Size = new System.Drawing.Size(227, 20);
            this._txtBankAccountNumber.TabIndex = 1;
            this._txtBankAccountNumber.TextChanged += new System.EventHandler(this._txtKtoNr_TextChanged);
            this._txtBankAccountNumber.Leave += new System.EventHandler(this._txtBankAccountNumber_Leave);
            // 
            // _txtBLZ
            // 
            this._txtBLZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBLZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtBLZ.Location = new System.Drawing.Point(61, 26);
            this._txtBLZ.Name = "_txtBLZ";
            this._txtBLZ.Size = new System.Drawing.Size(194, 20);
            this._txtBLZ.TabIndex = 3;
            this._txtBLZ.TextChanged += new System.EventHandler(this._txtBLZ_TextChanged);
            this._txtBLZ.Leave += new System.EventHandler(this._txtBLZ_Leave);
            // 
            // _txtBankname
            // 
            this._txtBankname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBankname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtBankname.Location = new System.Drawing.Point(61, 52);
            this._txtBankname.Name = "_txtBankname";
            this._txtBankname.Size = new System.Drawing.Size(227, 20);
            this._txtBankname.TabIndex = 6;
            this._txtBankname.TextChanged += new System.EventHandler(this._txtBankname_TextChanged);
            this._txtBankname.Leave += new System.EventHandler(this._txtBankname_Leave);
            // 
            // _txtBIC
            // 
            this._txtBIC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtBIC.Location = new System.Drawing.Point(61, 104);
            this._txtBIC.Name = "_txtBIC";
            this._txtBIC.Size = new System.Drawing.Size(94, 20);
            this._txtBIC.TabIndex = 11;
            this._txtBIC.TextChanged += new System.EventHandler(this._txtBIC_TextChanged);
            this._txtBIC.Leave += new System.EventHandler(this._txtBIC_Leave);
            // 
            // _maskedTxtIBAN
            // 
            this._maskedTxtIBAN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._maskedTxtIBAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._maskedTxtIBAN.Location = new System.Drawing.Point(61, 78);
            this._maskedTxtIBAN.Mask = ">&&&& &&&& &&&& &&&& &&&& &&&& &&&& &&&& &&";
            this._maskedTxtIBAN.Name = "_maskedTxtIBAN";
            this._maskedTxtIBAN.PromptChar = ' ';
            this._maskedTxtIBAN.Size = new System.Drawing.Size(227, 20);
            this._maskedTxtIBAN.TabIndex = 9;
            this._maskedTxtIBAN.TextChanged += new System.EventHandler(this._maskedTxtIBAN_TextChanged);
            this._maskedTxtIBAN.Leave += new System.EventHandler(this._maskedTxtIBAN_Leave);
            // 
            // _txtIBANInvisible
            // 
            this._txtIBANInvisible.Location = new System.Drawing.Point(61, 78);
            this._txtIBANInvisible.Name = "_txtIBANInvisible";
            this._txtIBANInvisible.Size = new System.Drawing.Size(27, 20);
            this._txtIBANInvisible.TabIndex = 8;
            this._txtIBANInvisible.TabStop = false;
            this._txtIBANInvisible.Visible = false;
            this._txtIBANInvisible.TextChanged += new System.EventHandler(this._txtIBANInvisible_TextChanged);
            // 
            // _btnIBANBICGeneratorWrapper
            // 
            this._btnIBANBICGeneratorWrapper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnIBANBICGeneratorWrapper.ForeColor = System.Drawing.SystemColors.WindowText;
            this._btnIBANBICGeneratorWrapper.Location = new System.Drawing.Point(161, 103);
            this._btnIBANBICGeneratorWrapper.Name = "_btnIBANBICGeneratorWrapper";
            this._btnIBANBICGeneratorWrapper.Size = new System.Drawing.Size(127, 24);
            this._btnIBANBICGeneratorWrapper.TabIndex = 12;
            this._btnIBANBICGeneratorWrapper.Text = "IBAN + BIC generieren";
            this._btnIBANBICGeneratorWrapper.UseVisualStyleBackColor = true;
            this._btnIBANBICGeneratorWrapper.Click += new System.EventHandler(this._btnIBANBICGeneratorWrapper_Click);
            // 
            // BankingInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._txtBankAccountNumber);
            this.Controls.Add(this._btnBLZ);
            this.Controls.Add(this._txtBLZ);
            this.Controls.Add(this._txtBankname);
            this.Controls.Add(this._maskedTxtIBAN);
            this.Controls.Add(this._txtBIC);
            this.Controls.Add(this._btnIBANBICGeneratorWrapper);
            this.Controls.Add(this._txtIBANInvisible);
            this.Controls.Add(this._lblBIC);
            this.Controls.Add(this._lblIBAN);
            this.Controls.Add(this._lblBankName);
            this.Controls.Add(this._lblBLZ);
            this.Controls.Add(this._lblBankAccountNumber);
            this.Name = "BankingInfo";
            this.Size = new System.Drawing.Size(288, 126);
            ((System.ComponentModel.ISupportInitialize)(this._btnBLZ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
