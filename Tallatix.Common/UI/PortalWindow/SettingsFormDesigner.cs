/*
 * Lays out the settings dialog. At the top is the application-values grid with its own OK button;
 * below it are the configuration combo and the URL grid, and at the bottom are the help-file
 * buttons, OK and Cancel. Both grids have a hidden third column, and the URL grid's hidden cell
 * holds the XmlElement that SettingsForm edits. Users cannot add rows and the name columns are
 * read-only. Both OK buttons close the dialog with DialogResult.OK, and Cancel is bound to Esc.
 */
namespace Tallatix.Common.UI.PortalWindow {
    partial class SettingsForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// The combo's SelectedIndexChanged handler is attached here, before OnLoad, so the first
        /// selection made there already fills the URL grid.
        /// </summary>
        private void InitializeComponent() {
            this._ComboBoxConfiguration = new System.Windows.Forms.ComboBox();
            this._DataGridUrls = new System.Windows.Forms.DataGridView();
            this._DataGridUrlsUrlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._DataGridUrlsValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._DataGridUrlsXmlElementTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ButtonOk = new System.Windows.Forms.Button();
            this._LabelSelect = new System.Windows.Forms.Label();
            this._DataGridApplicationValues = new System.Windows.Forms.DataGridView();
            this._DataGridApplicationValuesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._DataGridApplicationValuesValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._DataGridApplicationValuesTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._LabelApplicationValues = new System.Windows.Forms.Label();
            this._ButtonCancel = new System.Windows.Forms.Button();
            this.buttonOpenHelpFile = new System.Windows.Forms.Button();
            this.buttonReloadHelpFile = new System.Windows.Forms.Button();
            this.buttonOkSetApplicationValues = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._DataGridUrls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DataGridApplicationValues)).BeginInit();
            this.SuspendLayout();
            // 
            // _ComboBoxConfiguration
            // 
            this._ComboBoxConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ComboBoxConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxConfiguration.FormattingEnabled = true;
            this._ComboBoxConfiguration.Location = new System.Drawing.Point(12, 520);
            this._ComboBoxConfiguration.Name = "_ComboBoxConfiguration";
            this._ComboBoxConfiguration.Size = new System.Drawing.Size(744, 21);
            this._ComboBoxConfiguration.TabIndex = 0;
            this._ComboBoxConfiguration.SelectedIndexChanged += new System.EventHandler(this._comboBoxConfiguration_SelectedIndexChanged);
            // 
            // _DataGridUrls
            // 
            this._DataGridUrls.AllowUserToAddRows = false;
            this._DataGridUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this._DataGridUrls.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._DataGridUrls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._DataGridUrlsUrlName,
            this._DataGridUrlsValue,
            this._DataGridUrlsXmlElementTag});
            this._DataGridUrls.Location = new System.Drawing.Point(12, 553);
            this._DataGridUrls.Name = "_DataGridUrls";
            this._DataGridUrls.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._DataGridUrls.RowTemplate.Height = 20;
            this._DataGridUrls.Size = new System.Drawing.Size(744, 162);
            this._DataGridUrls.TabIndex = 1;
            // 
            // _DataGridUrlsUrlName
            // 
            this._DataGridUrlsUrlName.HeaderText = "Name";
            this._DataGridUrlsUrlName.Name = "_DataGridUrlsUrlName";
            this._DataGridUrlsUrlName.ReadOnly = true;
            // 
            // _DataGridUrlsValue
            // 
            this._DataGridUrlsValue.HeaderText = "Wert";
            this._DataGridUrlsValue.Name = "_DataGridUrlsValue";
            // 
            // _DataGridUrlsXmlElementTag
            // 
            this._DataGridUrlsXmlElementTag.HeaderText = "xmlElementTag";
            this._DataGridUrlsXmlElementTag.Name = "_DataGridUrlsXmlElementTag";
            this._DataGridUrlsXmlElementTag.Visible = false;
            // 
            // _ButtonOk
            // 
            this._ButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._ButtonOk.Location = new System.Drawing.Point(600, 731);
            this._ButtonOk.Name = "_ButtonOk";
            this._ButtonOk.Size = new System.Drawing.Size(75, 23);
            this._ButtonOk.TabIndex = 2;
            this._ButtonOk.Text = "Ok";
            this._ButtonOk.UseVisualStyleBackColor = true;
            this._ButtonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // _LabelSelect
            // 
            this._LabelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._LabelSelect.AutoSize = true;
            this._LabelSelect.Location = new System.Drawing.Point(9, 504);
            this._LabelSelect.Name = "_LabelSelect";
            this._LabelSelect.Size = new System.Drawing.Size(216, 13);
            this._LabelSelect.TabIndex = 3;
            this._LabelSelect.Text = "Bitte eine Default-Konfiguration auswählen:";
            // 
            // _DataGridApplicationValues
            // 
            this._DataGridApplicationValues.AllowUserToAddRows = false;
            this._DataGridApplicationValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DataGridApplicationValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._DataGridApplicationValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._DataGridApplicationValuesName,
            this._DataGridApplicationValuesValue,
            this._DataGridApplicationValuesTag});
            this._DataGridApplicationValues.Location = new System.Drawing.Point(12, 25);
            this._DataGridApplicationValues.Name = "_DataGridApplicationValues";
            this._DataGridApplicationValues.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._DataGridApplicationValues.RowTemplate.Height = 20;
            this._DataGridApplicationValues.Size = new System.Drawing.Size(744, 460);
            this._DataGridApplicationValues.TabIndex = 4;
            // 
            // _DataGridApplicationValuesName
            // 
            this._DataGridApplicationValuesName.HeaderText = "Name";
            this._DataGridApplicationValuesName.Name = "_DataGridApplicationValuesName";
            this._DataGridApplicationValuesName.ReadOnly = true;
            // 
            // _DataGridApplicationValuesValue
            // 
            this._DataGridApplicationValuesValue.HeaderText = "Wert";
            this._DataGridApplicationValuesValue.Name = "_DataGridApplicationValuesValue";
            // 
            // _DataGridApplicationValuesTag
            // 
            this._DataGridApplicationValuesTag.HeaderText = "xmlElementTag";
            this._DataGridApplicationValuesTag.Name = "_DataGridApplicationValuesTag";
            this._DataGridApplicationValuesTag.Visible = false;
            // 
            // _LabelApplicationValues
            // 
            this._LabelApplicationValues.AutoSize = true;
            this._LabelApplicationValues.Location = new System.Drawing.Point(12, 9);
            this._LabelApplicationValues.Name = "_LabelApplicationValues";
            this._LabelApplicationValues.Size = new System.Drawing.Size(96, 13);
            this._LabelApplicationValues.TabIndex = 5;
            this._LabelApplicationValues.Text = "Applikationswerte:";
            // 
            // _ButtonCancel
            // 
            this._ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ButtonCancel.Location = new System.Drawing.Point(681, 731);
            this._ButtonCancel.Name = "_ButtonCancel";
            this._ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this._ButtonCancel.TabIndex = 6;
            this._ButtonCancel.Text = "Abbrechen";
            this._ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOpenHelpFile
            // 
            this.buttonOpenHelpFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOpenHelpFile.Location = new System.Drawing.Point(12, 731);
            this.buttonOpenHelpFile.Name = "buttonOpenHelpFile";
            this.buttonOpenHelpFile.Size = new System.Drawing.Size(136, 23);
            this.buttonOpenHelpFile.TabIndex = 7;
            this.buttonOpenHelpFile.Text = "Helpfile öffnen...";
            this.buttonOpenHelpFile.UseVisualStyleBackColor = true;
            this.buttonOpenHelpFile.Click += new System.EventHandler(this.buttonOpenHelpFile_Click);
            // 
            // buttonReloadHelpFile
            // 
            this.buttonReloadHelpFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReloadHelpFile.Location = new System.Drawing.Point(167, 731);
            this.buttonReloadHelpFile.Name = "buttonReloadHelpFile";
            this.buttonReloadHelpFile.Size = new System.Drawing.Size(142, 23);
            this.buttonReloadHelpFile.TabIndex = 8;
            this.buttonReloadHelpFile.Text = "Helpfile erneut einlesen";
            this.buttonReloadHelpFile.UseVisualStyleBackColor = true;
            this.buttonReloadHelpFile.Click += new System.EventHandler(this.buttonReloadHelpFile_Click);
            // 
            // buttonOkSetApplicationValues
            // 
            this.buttonOkSetApplicationValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOkSetApplicationValues.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOkSetApplicationValues.Location = new System.Drawing.Point(570, 491);
            this.buttonOkSetApplicationValues.Name = "buttonOkSetApplicationValues";
            this.buttonOkSetApplicationValues.Size = new System.Drawing.Size(186, 23);
            this.buttonOkSetApplicationValues.TabIndex = 9;
            this.buttonOkSetApplicationValues.Text = "Ok, nur Applikationswerte setzen";
            this.buttonOkSetApplicationValues.UseVisualStyleBackColor = true;
            this.buttonOkSetApplicationValues.Click += new System.EventHandler(this.buttonOkSetApplicationValues_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._ButtonCancel;
            this.ClientSize = new System.Drawing.Size(768, 762);
            this.Controls.Add(this.buttonOkSetApplicationValues);
            this.Controls.Add(this.buttonReloadHelpFile);
            this.Controls.Add(this.buttonOpenHelpFile);
            this.Controls.Add(this._ButtonCancel);
            this.Controls.Add(this._LabelApplicationValues);
            this.Controls.Add(this._DataGridApplicationValues);
            this.Controls.Add(this._LabelSelect);
            this.Controls.Add(this._ButtonOk);
            this.Controls.Add(this._DataGridUrls);
            this.Controls.Add(this._ComboBoxConfiguration);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anwendungswerte";
            ((System.ComponentModel.ISupportInitialize)(this._DataGridUrls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DataGridApplicationValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox _ComboBoxConfiguration;
        private System.Windows.Forms.DataGridView _DataGridUrls;
        private System.Windows.Forms.Button _ButtonOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridUrlsUrlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridUrlsValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridUrlsXmlElementTag;
        private System.Windows.Forms.Label _LabelSelect;
        private System.Windows.Forms.DataGridView _DataGridApplicationValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridApplicationValuesName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridApplicationValuesValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridApplicationValuesTag;
        private System.Windows.Forms.Label _LabelApplicationValues;
        private System.Windows.Forms.Button _ButtonCancel;
        private System.Windows.Forms.Button buttonOpenHelpFile;
        private System.Windows.Forms.Button buttonReloadHelpFile;
        private System.Windows.Forms.Button buttonOkSetApplicationValues;
    }
}
