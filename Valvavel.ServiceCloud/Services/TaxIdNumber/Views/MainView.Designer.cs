using Valvavel.ServiceCloud.Services.TaxIdNumber.Views.Properties;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    partial class MainView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnWizardControl;
        private System.Windows.Forms.LinkLabel linkLabelServiceInfo;
        private System.Windows.Forms.BindingSource mainViewModelBindingSource;
        private System.Windows.Forms.Label labelLine;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Panel panelDialogHeader;
        private System.Windows.Forms.PictureBox pictureBoxDialogHeader;
        private System.Windows.Forms.Label labelDialogDescription;
        private System.Windows.Forms.Label labelDialogDescriptionTitle;
        private System.Windows.Forms.Panel _panel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnWizardControl = new System.Windows.Forms.Button();
            mainViewModelBindingSource = new System.Windows.Forms.BindingSource(components);
            linkLabelServiceInfo = new System.Windows.Forms.LinkLabel();
            labelLine = new System.Windows.Forms.Label();
            panelDialogHeader = new System.Windows.Forms.Panel();
            labelDialogDescriptionTitle = new System.Windows.Forms.Label();
            labelDialogDescription = new System.Windows.Forms.Label();
            pictureBoxDialogHeader = new System.Windows.Forms.PictureBox();
            buttonHelp = new System.Windows.Forms.Button();
            _panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(mainViewModelBindingSource)).BeginInit();
            panelDialogHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDialogHeader)).BeginInit();
            SuspendLayout();
            // 
            // btnWizardControl
            // 
            btnWizardControl.DataBindings.Add(new System.Windows.Forms.Binding("Text", mainViewModelBindingSource, "WizardControlButtonText", true));
            btnWizardControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnWizardControl.Location = new System.Drawing.Point(320, 562);
            btnWizardControl.Name = "btnWizardControl";
            btnWizardControl.Size = new System.Drawing.Size(75, 23);
            btnWizardControl.TabIndex = 0;
            btnWizardControl.Text = "Weiter";
            btnWizardControl.UseVisualStyleBackColor = true;
            btnWizardControl.Click += new System.EventHandler(BtnWizardControlClick);
            // 
            // mainViewModelBindingSource
            // 
            mainViewModelBindingSource.DataSource = typeof(Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts.IMainViewModel);
            // 
            // linkLabelServiceInfo
            // 
            linkLabelServiceInfo.AutoSize = true;
            linkLabelServiceInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linkLabelServiceInfo.LinkArea = new System.Windows.Forms.LinkArea(27, 38);
            linkLabelServiceInfo.Location = new System.Drawing.Point(15, 533);
            linkLabelServiceInfo.Name = "linkLabelServiceInfo";
            linkLabelServiceInfo.Size = new System.Drawing.Size(204, 18);
            linkLabelServiceInfo.TabIndex = 1;
            linkLabelServiceInfo.TabStop = true;
            linkLabelServiceInfo.Text = "Ausführliche Informationen zum Service";
            linkLabelServiceInfo.UseCompatibleTextRendering = true;
            linkLabelServiceInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabelServiceInfoLinkClicked);
            // 
            // labelLine
            // 
            labelLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelLine.Location = new System.Drawing.Point(-5, 551);
            labelLine.Name = "labelLine";
            labelLine.Size = new System.Drawing.Size(410, 2);
            labelLine.TabIndex = 1;
            // 
            // panelDialogHeader
            // 
            panelDialogHeader.BackColor = System.Drawing.Color.White;
            panelDialogHeader.Controls.Add(labelDialogDescriptionTitle);
            panelDialogHeader.Controls.Add(labelDialogDescription);
            panelDialogHeader.Controls.Add(pictureBoxDialogHeader);
            panelDialogHeader.Location = new System.Drawing.Point(15, 15);
            panelDialogHeader.Name = "panelDialogHeader";
            panelDialogHeader.Size = new System.Drawing.Size(380, 59);
            panelDialogHeader.TabIndex = 10;
            // 
            // labelDialogDescriptionTitle
            // 
            labelDialogDescriptionTitle.AutoSize = true;
            labelDialogDescriptionTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", mainViewModelBindingSource, "DialogDescriptionTitle", true));
            labelDialogDescriptionTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDialogDescriptionTitle.Location = new System.Drawing.Point(47, 7);
            labelDialogDescriptionTitle.Name = "labelDialogDescriptionTitle";
            labelDialogDescriptionTitle.Size = new System.Drawing.Size(163, 13);
            labelDialogDescriptionTitle.TabIndex = 8;
            labelDialogDescriptionTitle.Text = "label dialog description title";
            // 
            // labelDialogDescription
            // 
            labelDialogDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", mainViewModelBindingSource, "DialogDescriptionText", true));
            labelDialogDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDialogDescription.Location = new System.Drawing.Point(47, 22);
            labelDialogDescription.Name = "labelDialogDescription";
            labelDialogDescription.Size = new System.Drawing.Size(330, 30);
            labelDialogDescription.TabIndex = 7;
            labelDialogDescription.Text = "label dialog description";
            // 
            // pictureBoxDialogHeader
            // 
            pictureBoxDialogHeader.Image = Resources.icon_plusservice_32x32;
            pictureBoxDialogHeader.InitialImage = Resources.icon_plusservice_32x32;
            pictureBoxDialogHeader.Location = new System.Drawing.Point(5, 13);
            pictureBoxDialogHeader.Name = "pictureBoxDialogHeader";
            pictureBoxDialogHeader.Size = new System.Drawing.Size(32, 32);
            pictureBoxDialogHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxDialogHeader.TabIndex = 4;
            pictureBoxDialogHeader.TabStop = false;
            // 
            // buttonHelp
            // 
            buttonHelp.AutoSize = true;
            buttonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonHelp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            buttonHelp.FlatAppearance.BorderSize = 0;
            buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonHelp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonHelp.Image = Resources.icon_hilfe;
            buttonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonHelp.Location = new System.Drawing.Point(15, 556);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new System.Drawing.Size(62, 30);
            buttonHelp.TabIndex = 2;
            buttonHelp.Text = "Hilfe";
            buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new System.EventHandler(ButtonHelpClick);
            // 
            // _panel
            // 
            _panel.Location = new System.Drawing.Point(12, 90);
            _panel.Name = "_panel";
            _panel.Size = new System.Drawing.Size(393, 440);
            _panel.TabIndex = 11;
            // 
            // MainView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(404, 591);
            Controls.Add(_panel);
            Controls.Add(linkLabelServiceInfo);
            Controls.Add(panelDialogHeader);
            Controls.Add(buttonHelp);
            Controls.Add(labelLine);
            Controls.Add(btnWizardControl);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MainView";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Prüfung ausländischer USt-Identifikationsnummern";
            Load += new System.EventHandler(MainView_Load);
            HelpRequested += new System.Windows.Forms.HelpEventHandler(MainView_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(mainViewModelBindingSource)).EndInit();
            panelDialogHeader.ResumeLayout(false);
            panelDialogHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDialogHeader)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
