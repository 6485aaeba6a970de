namespace Lannetra.Buchhalter.DigitalVoucher.InboxNavigation
{
    partial class DigitalVoucherInboxNavigation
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
            labelTitle = new System.Windows.Forms.Label();
            btnOpenList = new System.Windows.Forms.Button();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            btnWithVoucher = new ColorRadioButton();
            btnWitoutVoucher = new ColorRadioButton();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelTitle.AutoEllipsis = true;
            labelTitle.AutoSize = true;
            labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelTitle.Location = new System.Drawing.Point(473, 9);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(65, 15);
            labelTitle.TabIndex = 7;
            labelTitle.Text = "hythfghfg";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpenList
            // 
            btnOpenList.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnOpenList.AutoSize = true;
            btnOpenList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnOpenList.Location = new System.Drawing.Point(782, 5);
            btnOpenList.Name = "btnOpenList";
            btnOpenList.Size = new System.Drawing.Size(92, 23);
            btnOpenList.TabIndex = 10;
            btnOpenList.Text = "Zum Stapel (10)";
            btnOpenList.UseVisualStyleBackColor = true;
            btnOpenList.Click += new System.EventHandler(BtnOpenListClick);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(btnWithVoucher, 0, 0);
            tableLayoutPanel1.Controls.Add(btnOpenList, 3, 0);
            tableLayoutPanel1.Controls.Add(btnWitoutVoucher, 1, 0);
            tableLayoutPanel1.Controls.Add(labelTitle, 2, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(877, 33);
            tableLayoutPanel1.TabIndex = 19;
            // 
            // btnWithVoucher
            // 
            btnWithVoucher.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnWithVoucher.Appearance = System.Windows.Forms.Appearance.Button;
            btnWithVoucher.AutoSize = true;
            btnWithVoucher.BackColor = System.Drawing.Color.FromArgb(116, 117, 123);
            btnWithVoucher.BorderColor = System.Drawing.Color.FromArgb(173, 173, 173);
            btnWithVoucher.Checked = true;
            btnWithVoucher.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            btnWithVoucher.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            btnWithVoucher.CheckedForeColor = System.Drawing.Color.White;
            btnWithVoucher.ForeColor = System.Drawing.Color.White;
            btnWithVoucher.Location = new System.Drawing.Point(3, 5);
            btnWithVoucher.Name = "btnWithVoucher";
            btnWithVoucher.Size = new System.Drawing.Size(103, 23);
            btnWithVoucher.TabIndex = 17;
            btnWithVoucher.TabStop = true;
            btnWithVoucher.Text = "Digitale Belege (0)";
            btnWithVoucher.UseVisualStyleBackColor = false;
            btnWithVoucher.CheckedChanged += new System.EventHandler(BtnWithVoucherCheckedChanged);
            // 
            // btnWitoutVoucher
            // 
            btnWitoutVoucher.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnWitoutVoucher.Appearance = System.Windows.Forms.Appearance.Button;
            btnWitoutVoucher.AutoSize = true;
            btnWitoutVoucher.BackColor = System.Drawing.Color.FromArgb(116, 117, 123);
            btnWitoutVoucher.BorderColor = System.Drawing.Color.Empty;
            btnWitoutVoucher.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            btnWitoutVoucher.CheckedBorderColor = System.Drawing.Color.Empty;
            btnWitoutVoucher.CheckedForeColor = System.Drawing.Color.White;
            btnWitoutVoucher.ForeColor = System.Drawing.Color.White;
            btnWitoutVoucher.Location = new System.Drawing.Point(112, 5);
            btnWitoutVoucher.Name = "btnWitoutVoucher";
            btnWitoutVoucher.Size = new System.Drawing.Size(117, 23);
            btnWitoutVoucher.TabIndex = 18;
            btnWitoutVoucher.TabStop = true;
            btnWitoutVoucher.Text = "Ohne Digitale Belege";
            btnWitoutVoucher.UseVisualStyleBackColor = false;
            btnWitoutVoucher.CheckedChanged += new System.EventHandler(BtnWithoutVoucherCheckedChanged);
            // 
            // DigitalVoucherInboxNavigation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.Gainsboro;
            Controls.Add(tableLayoutPanel1);
            Name = "DigitalVoucherInboxNavigation";
            Size = new System.Drawing.Size(877, 33);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnOpenList;
        private ColorRadioButton btnWithVoucher;
        private ColorRadioButton btnWitoutVoucher;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
