namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    partial class RequestDataEdit
    {

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCheckTaxId = new System.Windows.Forms.Button();
            this.requestDataViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelCertificateText = new System.Windows.Forms.Label();
            this.buttonGetCertificate = new System.Windows.Forms.Button();
            this.labelZipCode = new System.Windows.Forms.Label();
            this.labelRequestTaxId = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.labelStreet = new System.Windows.Forms.Label();
            this.labelOwnTaxId = new System.Windows.Forms.Label();
            this.textBoxStreet = new System.Windows.Forms.TextBox();
            this.textBoxZipCode = new System.Windows.Forms.TextBox();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.labelStateOwnTaxId = new System.Windows.Forms.Label();
            this.labelStateRequestTaxId = new System.Windows.Forms.Label();
            this.labelStateCity = new System.Windows.Forms.Label();
            this.labelStateZipCode = new System.Windows.Forms.Label();
            this.labelStateStreet = new System.Windows.Forms.Label();
            this.groupBoxCompanyNameLegalForm = new System.Windows.Forms.GroupBox();
            this.labelStateCompanyName = new System.Windows.Forms.Label();
            this.labelLegalForm = new System.Windows.Forms.Label();
            this.comboBoxLegalForm = new System.Windows.Forms.ComboBox();
            this.labelCompany = new System.Windows.Forms.Label();
            this.textboxCompany = new System.Windows.Forms.TextBox();
            this.labelMandatoryFieldInfo = new System.Windows.Forms.Label();
            this.labelOwnTaxIdDE = new System.Windows.Forms.Label();
            this.maskedTextBoxOwnTaxId = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxRequestedTaxId = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.requestDataViewModelBindingSource)).BeginInit();
            this.groupBoxCompanyNameLegalForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCheckTaxId
            // 
            this.btnCheckTaxId.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.requestDataViewModelBindingSource, "CheckTaxIdButtonEnable", true));
            this.btnCheckTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckTaxId.Location = new System.Drawing.Point(280, 380);
            this.btnCheckTaxId.Name = "btnCheckTaxId";
            this.btnCheckTaxId.Size = new System.Drawing.Size(100, 23);
            this.btnCheckTaxId.TabIndex = 18;
            this.btnCheckTaxId.Text = "Prüfen";
            this.btnCheckTaxId.UseVisualStyleBackColor = true;
            this.btnCheckTaxId.Click += new System.EventHandler(this.BtnCheckTaxIdClick);
            // 
            // requestDataViewModelBindingSource
            // 
            this.requestDataViewModelBindingSource.DataSource = typeof(Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts.IRequestDataViewModel);
            this.requestDataViewModelBindingSource.DataSourceChanged += new System.EventHandler(this.RequestDataViewModelBindingSourceDataSourceChanged);
            // 
            // labelCertificateText
            // 
            this.labelCertificateText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCertificateText.Location = new System.Drawing.Point(3, 406);
            this.labelCertificateText.Name = "labelCertificateText";
            this.labelCertificateText.Size = new System.Drawing.Size(225, 27);
            this.labelCertificateText.TabIndex = 19;
            this.labelCertificateText.Text = "Lassen Sie sich die amtliche Bestätigung vom Bundeszentralamt kostenfrei zusenden" +
    ".";
            // 
            // buttonGetCertificate
            // 
            this.buttonGetCertificate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetCertificate.Location = new System.Drawing.Point(6, 380);
            this.buttonGetCertificate.Name = "buttonGetCertificate";
            this.buttonGetCertificate.Size = new System.Drawing.Size(225, 23);
            this.buttonGetCertificate.TabIndex = 17;
            this.buttonGetCertificate.Text = "Amtliche Bestätigungsmitteilung anfordern";
            this.buttonGetCertificate.UseVisualStyleBackColor = true;
            this.buttonGetCertificate.Click += new System.EventHandler(this.ButtonGetCertificateClick);
            // 
            // labelZipCode
            // 
            this.labelZipCode.AutoSize = true;
            this.labelZipCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZipCode.Location = new System.Drawing.Point(3, 194);
            this.labelZipCode.Name = "labelZipCode";
            this.labelZipCode.Size = new System.Drawing.Size(24, 13);
            this.labelZipCode.TabIndex = 8;
            this.labelZipCode.Text = "PLZ";
            // 
            // labelRequestTaxId
            // 
            this.labelRequestTaxId.AutoSize = true;
            this.labelRequestTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRequestTaxId.Location = new System.Drawing.Point(3, 0);
            this.labelRequestTaxId.Name = "labelRequestTaxId";
            this.labelRequestTaxId.Size = new System.Drawing.Size(132, 13);
            this.labelRequestTaxId.TabIndex = 0;
            this.labelRequestTaxId.Text = "Abzufragende USt-IdNr. ¹\r\n";
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCity.Location = new System.Drawing.Point(3, 254);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(31, 13);
            this.labelCity.TabIndex = 11;
            this.labelCity.Text = "Ort ²";
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStreet.Location = new System.Drawing.Point(3, 315);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(84, 13);
            this.labelStreet.TabIndex = 14;
            this.labelStreet.Text = "Straße, Hausnr.";
            // 
            // labelOwnTaxId
            // 
            this.labelOwnTaxId.AutoSize = true;
            this.labelOwnTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOwnTaxId.Location = new System.Drawing.Point(197, 0);
            this.labelOwnTaxId.Name = "labelOwnTaxId";
            this.labelOwnTaxId.Size = new System.Drawing.Size(96, 13);
            this.labelOwnTaxId.TabIndex = 2;
            this.labelOwnTaxId.Text = "Eigene USt-IdNr. ¹";
            // 
            // textBoxStreet
            // 
            this.textBoxStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "Street", true));
            this.textBoxStreet.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorStreet", true));
            this.textBoxStreet.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorStreet", true));
            this.textBoxStreet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStreet.Location = new System.Drawing.Point(6, 333);
            this.textBoxStreet.MaxLength = 255;
            this.textBoxStreet.Name = "textBoxStreet";
            this.textBoxStreet.Size = new System.Drawing.Size(374, 21);
            this.textBoxStreet.TabIndex = 15;
            this.textBoxStreet.Enter += new System.EventHandler(this.ControlEnterCursor);
            // 
            // textBoxZipCode
            // 
            this.textBoxZipCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ZipCode", true));
            this.textBoxZipCode.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorZipCode", true));
            this.textBoxZipCode.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorZipCode", true));
            this.textBoxZipCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxZipCode.Location = new System.Drawing.Point(6, 212);
            this.textBoxZipCode.MaxLength = 16;
            this.textBoxZipCode.Name = "textBoxZipCode";
            this.textBoxZipCode.Size = new System.Drawing.Size(180, 21);
            this.textBoxZipCode.TabIndex = 9;
            this.textBoxZipCode.Enter += new System.EventHandler(this.ControlEnterCursor);
            // 
            // textBoxCity
            // 
            this.textBoxCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "City", true));
            this.textBoxCity.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorCity", true));
            this.textBoxCity.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorCity", true));
            this.textBoxCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCity.Location = new System.Drawing.Point(6, 272);
            this.textBoxCity.MaxLength = 255;
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(374, 21);
            this.textBoxCity.TabIndex = 12;
            this.textBoxCity.Enter += new System.EventHandler(this.ControlEnterCursor);
            // 
            // labelStateOwnTaxId
            // 
            this.labelStateOwnTaxId.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorOwnTaxId", true));
            this.labelStateOwnTaxId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultOwnTaxId", true));
            this.labelStateOwnTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateOwnTaxId.Location = new System.Drawing.Point(197, 39);
            this.labelStateOwnTaxId.Name = "labelStateOwnTaxId";
            this.labelStateOwnTaxId.Size = new System.Drawing.Size(180, 28);
            this.labelStateOwnTaxId.TabIndex = 6;
            this.labelStateOwnTaxId.Text = "state label own taxid";
            // 
            // labelStateRequestTaxId
            // 
            this.labelStateRequestTaxId.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorRequestTaxId", true));
            this.labelStateRequestTaxId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultRequestTaxId", true));
            this.labelStateRequestTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateRequestTaxId.Location = new System.Drawing.Point(3, 39);
            this.labelStateRequestTaxId.Name = "labelStateRequestTaxId";
            this.labelStateRequestTaxId.Size = new System.Drawing.Size(180, 28);
            this.labelStateRequestTaxId.TabIndex = 5;
            this.labelStateRequestTaxId.Text = "state label request taxid";
            // 
            // labelStateCity
            // 
            this.labelStateCity.AutoSize = true;
            this.labelStateCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultCity", true));
            this.labelStateCity.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorCity", true));
            this.labelStateCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateCity.Location = new System.Drawing.Point(3, 293);
            this.labelStateCity.Name = "labelStateCity";
            this.labelStateCity.Size = new System.Drawing.Size(77, 13);
            this.labelStateCity.TabIndex = 13;
            this.labelStateCity.Text = "state label city";
            // 
            // labelStateZipCode
            // 
            this.labelStateZipCode.AutoSize = true;
            this.labelStateZipCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultZipCode", true));
            this.labelStateZipCode.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorZipCode", true));
            this.labelStateZipCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateZipCode.Location = new System.Drawing.Point(3, 233);
            this.labelStateZipCode.Name = "labelStateZipCode";
            this.labelStateZipCode.Size = new System.Drawing.Size(96, 13);
            this.labelStateZipCode.TabIndex = 10;
            this.labelStateZipCode.Text = "state label zipcode";
            // 
            // labelStateStreet
            // 
            this.labelStateStreet.AutoSize = true;
            this.labelStateStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultStreet", true));
            this.labelStateStreet.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorStreet", true));
            this.labelStateStreet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateStreet.Location = new System.Drawing.Point(3, 354);
            this.labelStateStreet.Name = "labelStateStreet";
            this.labelStateStreet.Size = new System.Drawing.Size(89, 13);
            this.labelStateStreet.TabIndex = 16;
            this.labelStateStreet.Text = "state label street";
            // 
            // groupBoxCompanyNameLegalForm
            // 
            this.groupBoxCompanyNameLegalForm.Controls.Add(this.labelStateCompanyName);
            this.groupBoxCompanyNameLegalForm.Controls.Add(this.labelLegalForm);
            this.groupBoxCompanyNameLegalForm.Controls.Add(this.comboBoxLegalForm);
            this.groupBoxCompanyNameLegalForm.Controls.Add(this.labelCompany);
            this.groupBoxCompanyNameLegalForm.Controls.Add(this.textboxCompany);
            this.groupBoxCompanyNameLegalForm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCompanyNameLegalForm.Location = new System.Drawing.Point(3, 68);
            this.groupBoxCompanyNameLegalForm.Name = "groupBoxCompanyNameLegalForm";
            this.groupBoxCompanyNameLegalForm.Size = new System.Drawing.Size(380, 120);
            this.groupBoxCompanyNameLegalForm.TabIndex = 7;
            this.groupBoxCompanyNameLegalForm.TabStop = false;
            // 
            // labelStateCompanyName
            // 
            this.labelStateCompanyName.AutoSize = true;
            this.labelStateCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultCompanyName", true));
            this.labelStateCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorCompanyName", true));
            this.labelStateCompanyName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateCompanyName.Location = new System.Drawing.Point(6, 99);
            this.labelStateCompanyName.Name = "labelStateCompanyName";
            this.labelStateCompanyName.Size = new System.Drawing.Size(203, 13);
            this.labelStateCompanyName.TabIndex = 4;
            this.labelStateCompanyName.Text = "state label company name and legal form";
            // 
            // labelLegalForm
            // 
            this.labelLegalForm.AutoSize = true;
            this.labelLegalForm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLegalForm.Location = new System.Drawing.Point(6, 56);
            this.labelLegalForm.Name = "labelLegalForm";
            this.labelLegalForm.Size = new System.Drawing.Size(70, 13);
            this.labelLegalForm.TabIndex = 2;
            this.labelLegalForm.Text = "Rechtsform ²";
            // 
            // comboBoxLegalForm
            // 
            this.comboBoxLegalForm.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.requestDataViewModelBindingSource, "LegalFormList", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxLegalForm.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.requestDataViewModelBindingSource, "LegalForm", true));
            this.comboBoxLegalForm.DisplayMember = "DisplayName";
            this.comboBoxLegalForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLegalForm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLegalForm.FormattingEnabled = true;
            this.comboBoxLegalForm.Location = new System.Drawing.Point(6, 74);
            this.comboBoxLegalForm.Name = "comboBoxLegalForm";
            this.comboBoxLegalForm.Size = new System.Drawing.Size(368, 21);
            this.comboBoxLegalForm.TabIndex = 3;
            this.comboBoxLegalForm.ValueMember = "LegalFormValue";
            this.comboBoxLegalForm.Enter += new System.EventHandler(this.ControlEnterCursor);
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompany.Location = new System.Drawing.Point(6, 12);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(73, 13);
            this.labelCompany.TabIndex = 0;
            this.labelCompany.Text = "Firmenname ²";
            // 
            // textboxCompany
            // 
            this.textboxCompany.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "CompanyName", true));
            this.textboxCompany.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorCompanyName", true));
            this.textboxCompany.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorCompanyName", true));
            this.textboxCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textboxCompany.Location = new System.Drawing.Point(6, 30);
            this.textboxCompany.MaxLength = 255;
            this.textboxCompany.Name = "textboxCompany";
            this.textboxCompany.Size = new System.Drawing.Size(368, 21);
            this.textboxCompany.TabIndex = 1;
            this.textboxCompany.Enter += new System.EventHandler(this.ControlEnterCursor);
            // 
            // labelMandatoryFieldInfo
            // 
            this.labelMandatoryFieldInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMandatoryFieldInfo.Location = new System.Drawing.Point(3, 383);
            this.labelMandatoryFieldInfo.Name = "labelMandatoryFieldInfo";
            this.labelMandatoryFieldInfo.Size = new System.Drawing.Size(238, 52);
            this.labelMandatoryFieldInfo.TabIndex = 20;
            this.labelMandatoryFieldInfo.Text = "Pflichtfelder\r\n(1) ausreichend für eine einfache Prüfung.\r\n(2) zusätzlich für eine" +
    " qualifizierte Prüfung.";
            // 
            // labelOwnTaxIdDE
            // 
            this.labelOwnTaxIdDE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOwnTaxIdDE.Location = new System.Drawing.Point(200, 17);
            this.labelOwnTaxIdDE.Name = "labelOwnTaxIdDE";
            this.labelOwnTaxIdDE.Size = new System.Drawing.Size(28, 20);
            this.labelOwnTaxIdDE.TabIndex = 3;
            this.labelOwnTaxIdDE.Text = "DE";
            this.labelOwnTaxIdDE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maskedTextBoxOwnTaxId
            // 
            this.maskedTextBoxOwnTaxId.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxOwnTaxId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "OwnTaxId", true));
            this.maskedTextBoxOwnTaxId.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorOwnTaxId", true));
            this.maskedTextBoxOwnTaxId.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorOwnTaxId", true));
            this.maskedTextBoxOwnTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxOwnTaxId.HidePromptOnLeave = true;
            this.maskedTextBoxOwnTaxId.Location = new System.Drawing.Point(225, 18);
            this.maskedTextBoxOwnTaxId.Mask = "000000000000";
            this.maskedTextBoxOwnTaxId.Name = "maskedTextBoxOwnTaxId";
            this.maskedTextBoxOwnTaxId.PromptChar = ' ';
            this.maskedTextBoxOwnTaxId.Size = new System.Drawing.Size(155, 21);
            this.maskedTextBoxOwnTaxId.TabIndex = 4;
            this.maskedTextBoxOwnTaxId.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxOwnTaxId.Enter += new System.EventHandler(this.ControlEnterCursor);
            // 
            // maskedTextBoxRequestedTaxId
            // 
            this.maskedTextBoxRequestedTaxId.AsciiOnly = true;
            this.maskedTextBoxRequestedTaxId.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxRequestedTaxId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "RequestTaxId", true));
            this.maskedTextBoxRequestedTaxId.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorRequestTaxId", true));
            this.maskedTextBoxRequestedTaxId.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorRequestTaxId", true));
            this.maskedTextBoxRequestedTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxRequestedTaxId.HidePromptOnLeave = true;
            this.maskedTextBoxRequestedTaxId.Location = new System.Drawing.Point(6, 18);
            this.maskedTextBoxRequestedTaxId.Mask = ">AAAAAAAAAAAAAAAA";
            this.maskedTextBoxRequestedTaxId.Name = "maskedTextBoxRequestedTaxId";
            this.maskedTextBoxRequestedTaxId.PromptChar = ' ';
            this.maskedTextBoxRequestedTaxId.Size = new System.Drawing.Size(180, 21);
            this.maskedTextBoxRequestedTaxId.TabIndex = 1;
            this.maskedTextBoxRequestedTaxId.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxRequestedTaxId.Enter += new System.EventHandler(this.ControlEnterCursor);
            // 
            // RequestDataEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.maskedTextBoxRequestedTaxId);
            this.Controls.Add(this.maskedTextBoxOwnTaxId);
            this.Controls.Add(this.labelCertificateText);
            this.Controls.Add(this.buttonGetCertificate);
            this.Controls.Add(this.groupBoxCompanyNameLegalForm);
            this.Controls.Add(this.labelZipCode);
            this.Controls.Add(this.labelRequestTaxId);
            this.Controls.Add(this.labelCity);
            this.Controls.Add(this.labelStreet);
            this.Controls.Add(this.labelOwnTaxId);
            this.Controls.Add(this.textBoxStreet);
            this.Controls.Add(this.textBoxZipCode);
            this.Controls.Add(this.textBoxCity);
            this.Controls.Add(this.btnCheckTaxId);
            this.Controls.Add(this.labelMandatoryFieldInfo);
            this.Controls.Add(this.labelOwnTaxIdDE);
            this.Controls.Add(this.labelStateRequestTaxId);
            this.Controls.Add(this.labelStateOwnTaxId);
            this.Controls.Add(this.labelStateZipCode);
            this.Controls.Add(this.labelStateCity);
            this.Controls.Add(this.labelStateStreet);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RequestDataEdit";
            this.Size = new System.Drawing.Size(386, 435);
            ((System.ComponentModel.ISupportInitialize)(this.requestDataViewModelBindingSource)).EndInit();
            this.groupBoxCompanyNameLegalForm.ResumeLayout(false);
            this.groupBoxCompanyNameLegalForm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCheckTaxId;
        private System.Windows.Forms.BindingSource requestDataViewModelBindingSource;
        private System.Windows.Forms.Label labelCertificateText;
        private System.Windows.Forms.Button buttonGetCertificate;
        private System.Windows.Forms.Label labelZipCode;
        private System.Windows.Forms.Label labelRequestTaxId;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.Label labelStreet;
        private System.Windows.Forms.Label labelOwnTaxId;
        private System.Windows.Forms.TextBox textBoxStreet;
        private System.Windows.Forms.TextBox textBoxZipCode;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.Label labelStateRequestTaxId;
        private System.Windows.Forms.Label labelStateOwnTaxId;
        private System.Windows.Forms.Label labelStateStreet;
        private System.Windows.Forms.Label labelStateZipCode;
        private System.Windows.Forms.Label labelStateCity;
        private System.Windows.Forms.GroupBox groupBoxCompanyNameLegalForm;
        private System.Windows.Forms.Label labelStateCompanyName;
        private System.Windows.Forms.Label labelLegalForm;
        private System.Windows.Forms.ComboBox comboBoxLegalForm;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.TextBox textboxCompany;
        private System.Windows.Forms.Label labelMandatoryFieldInfo;
        private System.Windows.Forms.Label labelOwnTaxIdDE;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxOwnTaxId;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxRequestedTaxId;


    }
}
