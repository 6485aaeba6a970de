namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    partial class RequestDataView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonGetCertificate = new System.Windows.Forms.Button();
            this.labelCertificateText = new System.Windows.Forms.Label();
            this.labelStreetData = new System.Windows.Forms.Label();
            this.requestDataViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelZipCodeData = new System.Windows.Forms.Label();
            this.labelCityData = new System.Windows.Forms.Label();
            this.labelCompanyNameData = new System.Windows.Forms.Label();
            this.labelRequestTaxIdData = new System.Windows.Forms.Label();
            this.labelOwnTaxIdData = new System.Windows.Forms.Label();
            this.labelZipCode = new System.Windows.Forms.Label();
            this.labelRequestTaxId = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.labelStreet = new System.Windows.Forms.Label();
            this.labelOwnTaxId = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelPageTitle = new System.Windows.Forms.Label();
            this.labelStateRequestTaxId = new System.Windows.Forms.Label();
            this.labelStateOwnTaxId = new System.Windows.Forms.Label();
            this.labelStateCompanyName = new System.Windows.Forms.Label();
            this.labelStateStreet = new System.Windows.Forms.Label();
            this.labelStateZipCode = new System.Windows.Forms.Label();
            this.labelStateCity = new System.Windows.Forms.Label();
            this.labelValidationErrorInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.requestDataViewModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonGetCertificate
            // 
            this.buttonGetCertificate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetCertificate.Location = new System.Drawing.Point(6, 380);
            this.buttonGetCertificate.Name = "buttonGetCertificate";
            this.buttonGetCertificate.Size = new System.Drawing.Size(225, 23);
            this.buttonGetCertificate.TabIndex = 20;
            this.buttonGetCertificate.Text = "Amtliche Bestätigungsmitteilung anfordern";
            this.buttonGetCertificate.UseVisualStyleBackColor = true;
            this.buttonGetCertificate.Click += new System.EventHandler(this.ButtonGetCertificateClick);
            // 
            // labelCertificateText
            // 
            this.labelCertificateText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCertificateText.Location = new System.Drawing.Point(3, 406);
            this.labelCertificateText.Name = "labelCertificateText";
            this.labelCertificateText.Size = new System.Drawing.Size(230, 29);
            this.labelCertificateText.TabIndex = 21;
            this.labelCertificateText.Text = "Lassen Sie sich die amtliche Bestätigung vom Bundeszentralamt kostenfrei zusenden.";
            // 
            // labelStreetData
            // 
            this.labelStreetData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStreetData.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "Street", true));
            this.labelStreetData.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorStreet", true));
            this.labelStreetData.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorStreet", true));
            this.labelStreetData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStreetData.Location = new System.Drawing.Point(6, 318);
            this.labelStreetData.Name = "labelStreetData";
            this.labelStreetData.Size = new System.Drawing.Size(377, 23);
            this.labelStreetData.TabIndex = 17;
            this.labelStreetData.Text = "content label street";
            this.labelStreetData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // requestDataViewModelBindingSource
            // 
            this.requestDataViewModelBindingSource.DataSource = typeof(Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts.IRequestDataViewModel);
            this.requestDataViewModelBindingSource.DataSourceChanged += new System.EventHandler(this.RequestDataViewModelBindingSourceDataSourceChanged);
            // 
            // labelZipCodeData
            // 
            this.labelZipCodeData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelZipCodeData.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ZipCode", true));
            this.labelZipCodeData.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorZipCode", true));
            this.labelZipCodeData.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorZipCode", true));
            this.labelZipCodeData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZipCodeData.Location = new System.Drawing.Point(6, 188);
            this.labelZipCodeData.Name = "labelZipCodeData";
            this.labelZipCodeData.Size = new System.Drawing.Size(120, 23);
            this.labelZipCodeData.TabIndex = 11;
            this.labelZipCodeData.Text = "content label zipcode";
            this.labelZipCodeData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCityData
            // 
            this.labelCityData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCityData.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "City", true));
            this.labelCityData.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorCity", true));
            this.labelCityData.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorCity", true));
            this.labelCityData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCityData.Location = new System.Drawing.Point(6, 253);
            this.labelCityData.Name = "labelCityData";
            this.labelCityData.Size = new System.Drawing.Size(377, 23);
            this.labelCityData.TabIndex = 14;
            this.labelCityData.Text = "content label city";
            this.labelCityData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCompanyNameData
            // 
            this.labelCompanyNameData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCompanyNameData.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "CompanyName", true));
            this.labelCompanyNameData.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorCompanyName", true));
            this.labelCompanyNameData.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorCompanyName", true));
            this.labelCompanyNameData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompanyNameData.Location = new System.Drawing.Point(6, 123);
            this.labelCompanyNameData.Name = "labelCompanyNameData";
            this.labelCompanyNameData.Size = new System.Drawing.Size(377, 23);
            this.labelCompanyNameData.TabIndex = 8;
            this.labelCompanyNameData.Text = "content label company name and legal form";
            this.labelCompanyNameData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRequestTaxIdData
            // 
            this.labelRequestTaxIdData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelRequestTaxIdData.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "RequestTaxId", true));
            this.labelRequestTaxIdData.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorRequestTaxId", true));
            this.labelRequestTaxIdData.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorRequestTaxId", true));
            this.labelRequestTaxIdData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRequestTaxIdData.Location = new System.Drawing.Point(6, 46);
            this.labelRequestTaxIdData.Name = "labelRequestTaxIdData";
            this.labelRequestTaxIdData.Size = new System.Drawing.Size(180, 23);
            this.labelRequestTaxIdData.TabIndex = 2;
            this.labelRequestTaxIdData.Text = "content label request taxid";
            this.labelRequestTaxIdData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOwnTaxIdData
            // 
            this.labelOwnTaxIdData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelOwnTaxIdData.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "OwnTaxId", true));
            this.labelOwnTaxIdData.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.requestDataViewModelBindingSource, "BackColorOwnTaxId", true));
            this.labelOwnTaxIdData.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "ColorOwnTaxId", true));
            this.labelOwnTaxIdData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOwnTaxIdData.Location = new System.Drawing.Point(203, 46);
            this.labelOwnTaxIdData.Name = "labelOwnTaxIdData";
            this.labelOwnTaxIdData.Size = new System.Drawing.Size(180, 23);
            this.labelOwnTaxIdData.TabIndex = 4;
            this.labelOwnTaxIdData.Text = "content label own taxid";
            this.labelOwnTaxIdData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZipCode
            // 
            this.labelZipCode.AutoSize = true;
            this.labelZipCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZipCode.Location = new System.Drawing.Point(3, 170);
            this.labelZipCode.Name = "labelZipCode";
            this.labelZipCode.Size = new System.Drawing.Size(24, 13);
            this.labelZipCode.TabIndex = 10;
            this.labelZipCode.Text = "PLZ";
            // 
            // labelRequestTaxId
            // 
            this.labelRequestTaxId.AutoSize = true;
            this.labelRequestTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRequestTaxId.Location = new System.Drawing.Point(3, 28);
            this.labelRequestTaxId.Name = "labelRequestTaxId";
            this.labelRequestTaxId.Size = new System.Drawing.Size(124, 13);
            this.labelRequestTaxId.TabIndex = 1;
            this.labelRequestTaxId.Text = "Abzufragende USt-IdNr.";
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCity.Location = new System.Drawing.Point(3, 235);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(26, 13);
            this.labelCity.TabIndex = 13;
            this.labelCity.Text = "Ort ";
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStreet.Location = new System.Drawing.Point(3, 300);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(84, 13);
            this.labelStreet.TabIndex = 16;
            this.labelStreet.Text = "Straße, Hausnr.";
            // 
            // labelOwnTaxId
            // 
            this.labelOwnTaxId.AutoSize = true;
            this.labelOwnTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOwnTaxId.Location = new System.Drawing.Point(200, 28);
            this.labelOwnTaxId.Name = "labelOwnTaxId";
            this.labelOwnTaxId.Size = new System.Drawing.Size(88, 13);
            this.labelOwnTaxId.TabIndex = 3;
            this.labelOwnTaxId.Text = "Eigene USt-IdNr.";
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompany.Location = new System.Drawing.Point(3, 105);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(145, 13);
            this.labelCompany.TabIndex = 7;
            this.labelCompany.Text = "Firmenname inkl. Rechtsform";
            // 
            // labelPageTitle
            // 
            this.labelPageTitle.AutoSize = true;
            this.labelPageTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "PageTitle", true));
            this.labelPageTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPageTitle.Location = new System.Drawing.Point(3, 0);
            this.labelPageTitle.Name = "labelPageTitle";
            this.labelPageTitle.Size = new System.Drawing.Size(52, 13);
            this.labelPageTitle.TabIndex = 0;
            this.labelPageTitle.Text = "page title";
            // 
            // labelStateRequestTaxId
            // 
            this.labelStateRequestTaxId.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorRequestTaxId", true));
            this.labelStateRequestTaxId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultRequestTaxId", true));
            this.labelStateRequestTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateRequestTaxId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStateRequestTaxId.Location = new System.Drawing.Point(3, 69);
            this.labelStateRequestTaxId.Name = "labelStateRequestTaxId";
            this.labelStateRequestTaxId.Size = new System.Drawing.Size(180, 28);
            this.labelStateRequestTaxId.TabIndex = 5;
            this.labelStateRequestTaxId.Text = "state label request taxid";
            // 
            // labelStateOwnTaxId
            // 
            this.labelStateOwnTaxId.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorOwnTaxId", true));
            this.labelStateOwnTaxId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultOwnTaxId", true));
            this.labelStateOwnTaxId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateOwnTaxId.Location = new System.Drawing.Point(200, 69);
            this.labelStateOwnTaxId.Name = "labelStateOwnTaxId";
            this.labelStateOwnTaxId.Size = new System.Drawing.Size(180, 28);
            this.labelStateOwnTaxId.TabIndex = 6;
            this.labelStateOwnTaxId.Text = "state label own taxid";
            // 
            // labelStateCompanyName
            // 
            this.labelStateCompanyName.AutoSize = true;
            this.labelStateCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultCompanyName", true));
            this.labelStateCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorCompanyName", true));
            this.labelStateCompanyName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateCompanyName.Location = new System.Drawing.Point(3, 146);
            this.labelStateCompanyName.Name = "labelStateCompanyName";
            this.labelStateCompanyName.Size = new System.Drawing.Size(182, 13);
            this.labelStateCompanyName.TabIndex = 9;
            this.labelStateCompanyName.Text = "state label company name legal form";
            // 
            // labelStateStreet
            // 
            this.labelStateStreet.AutoSize = true;
            this.labelStateStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultStreet", true));
            this.labelStateStreet.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorStreet", true));
            this.labelStateStreet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateStreet.Location = new System.Drawing.Point(3, 342);
            this.labelStateStreet.Name = "labelStateStreet";
            this.labelStateStreet.Size = new System.Drawing.Size(89, 13);
            this.labelStateStreet.TabIndex = 18;
            this.labelStateStreet.Text = "state label street";
            // 
            // labelStateZipCode
            // 
            this.labelStateZipCode.AutoSize = true;
            this.labelStateZipCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultZipCode", true));
            this.labelStateZipCode.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorZipCode", true));
            this.labelStateZipCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateZipCode.Location = new System.Drawing.Point(3, 211);
            this.labelStateZipCode.Name = "labelStateZipCode";
            this.labelStateZipCode.Size = new System.Drawing.Size(96, 13);
            this.labelStateZipCode.TabIndex = 12;
            this.labelStateZipCode.Text = "state label zipcode";
            // 
            // labelStateCity
            // 
            this.labelStateCity.AutoSize = true;
            this.labelStateCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.requestDataViewModelBindingSource, "ResultCity", true));
            this.labelStateCity.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.requestDataViewModelBindingSource, "StateColorCity", true));
            this.labelStateCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStateCity.Location = new System.Drawing.Point(3, 276);
            this.labelStateCity.Name = "labelStateCity";
            this.labelStateCity.Size = new System.Drawing.Size(77, 13);
            this.labelStateCity.TabIndex = 15;
            this.labelStateCity.Text = "state label city";
            // 
            // labelValidationErrorInfo
            // 
            this.labelValidationErrorInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValidationErrorInfo.Location = new System.Drawing.Point(3, 380);
            this.labelValidationErrorInfo.Name = "labelValidationErrorInfo";
            this.labelValidationErrorInfo.Size = new System.Drawing.Size(380, 55);
            this.labelValidationErrorInfo.TabIndex = 22;
            this.labelValidationErrorInfo.Text = "Die Prüfung kann nicht durchgeführt werden, weil erforderliche Angaben fehlen oder nicht korrekt sind. Bitte korrigieren Sie Ihre Angaben und starten Sie die Prüfung erneut.";
            // 
            // RequestDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelPageTitle);
            this.Controls.Add(this.labelStreetData);
            this.Controls.Add(this.labelZipCodeData);
            this.Controls.Add(this.labelCityData);
            this.Controls.Add(this.labelCompanyNameData);
            this.Controls.Add(this.labelRequestTaxIdData);
            this.Controls.Add(this.labelOwnTaxIdData);
            this.Controls.Add(this.labelZipCode);
            this.Controls.Add(this.labelRequestTaxId);
            this.Controls.Add(this.labelCity);
            this.Controls.Add(this.labelStreet);
            this.Controls.Add(this.labelOwnTaxId);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.labelCertificateText);
            this.Controls.Add(this.buttonGetCertificate);
            this.Controls.Add(this.labelValidationErrorInfo);
            this.Controls.Add(this.labelStateCity);
            this.Controls.Add(this.labelStateZipCode);
            this.Controls.Add(this.labelStateStreet);
            this.Controls.Add(this.labelStateCompanyName);
            this.Controls.Add(this.labelStateOwnTaxId);
            this.Controls.Add(this.labelStateRequestTaxId);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "RequestDataView";
            this.Size = new System.Drawing.Size(386, 435);
            ((System.ComponentModel.ISupportInitialize)(this.requestDataViewModelBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource requestDataViewModelBindingSource;
        private System.Windows.Forms.Button buttonGetCertificate;
        private System.Windows.Forms.Label labelCertificateText;
        private System.Windows.Forms.Label labelStreetData;
        private System.Windows.Forms.Label labelZipCodeData;
        private System.Windows.Forms.Label labelCityData;
        private System.Windows.Forms.Label labelCompanyNameData;
        private System.Windows.Forms.Label labelRequestTaxIdData;
        private System.Windows.Forms.Label labelOwnTaxIdData;
        private System.Windows.Forms.Label labelZipCode;
        private System.Windows.Forms.Label labelRequestTaxId;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.Label labelStreet;
        private System.Windows.Forms.Label labelOwnTaxId;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.Label labelPageTitle;
        private System.Windows.Forms.Label labelStateCompanyName;
        private System.Windows.Forms.Label labelStateOwnTaxId;
        private System.Windows.Forms.Label labelStateRequestTaxId;
        private System.Windows.Forms.Label labelStateZipCode;
        private System.Windows.Forms.Label labelStateStreet;
        private System.Windows.Forms.Label labelStateCity;
        private System.Windows.Forms.Label labelValidationErrorInfo;
    }
}
