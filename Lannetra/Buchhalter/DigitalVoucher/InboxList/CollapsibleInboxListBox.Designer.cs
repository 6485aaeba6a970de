namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    partial class CollapsibleInboxListBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelFill;
        private RotatingLabel lblExpand;
        private System.Windows.Forms.PictureBox picCollapse;
        private System.Windows.Forms.Label lblCollapse;
        private System.Windows.Forms.PictureBox picExpand;
        private InboxListBox inboxListBox;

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
            this.panelTop = new System.Windows.Forms.Panel();
            this.picExpand = new System.Windows.Forms.PictureBox();
            this.lblCollapse = new System.Windows.Forms.Label();
            this.picCollapse = new System.Windows.Forms.PictureBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.lblExpand = new RotatingLabel();
            this.panelFill = new System.Windows.Forms.Panel();
            this.inboxListBox = new InboxListBox();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExpand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCollapse)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.SuspendLayout();
            //
            // panelTop
            //
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(117)))), ((int)(((byte)(123)))));
            this.panelTop.Controls.Add(this.picExpand);
            this.panelTop.Controls.Add(this.lblCollapse);
            this.panelTop.Controls.Add(this.picCollapse);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(349, 24);
            this.panelTop.TabIndex = 0;
            //
            // picExpand
            //
            this.picExpand.Location = new System.Drawing.Point(2, 2);
            this.picExpand.Name = "picExpand";
            this.picExpand.Size = new System.Drawing.Size(20, 20);
            this.picExpand.TabIndex = 4;
            this.picExpand.TabStop = false;
            this.picExpand.Visible = false;
            this.picExpand.Click += new System.EventHandler(this.PicExpandClick);
            //
            // lblCollapse
            //
            this.lblCollapse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCollapse.AutoSize = true;
            this.lblCollapse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(117)))), ((int)(((byte)(123)))));
            this.lblCollapse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblCollapse.Location = new System.Drawing.Point(134, 5);
            this.lblCollapse.Name = "lblCollapse";
            this.lblCollapse.Size = new System.Drawing.Size(84, 13);
            this.lblCollapse.TabIndex = 3;
            this.lblCollapse.Text = "Liste einklappen";
            this.lblCollapse.Click += new System.EventHandler(this.LblCollapseClick);
            //
            // picCollapse
            //
            this.picCollapse.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCollapse.Location = new System.Drawing.Point(2, 2);
            this.picCollapse.Name = "picCollapse";
            this.picCollapse.Size = new System.Drawing.Size(20, 20);
            this.picCollapse.TabIndex = 2;
            this.picCollapse.TabStop = false;
            this.picCollapse.Click += new System.EventHandler(this.PicCollapseClick);
            //
            // panelLeft
            //
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(117)))), ((int)(((byte)(123)))));
            this.panelLeft.Controls.Add(this.lblExpand);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 24);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(26, 404);
            this.panelLeft.TabIndex = 1;
            //
            // lblExpand
            //
            this.lblExpand.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblExpand.BackColor = System.Drawing.Color.Transparent;
            this.lblExpand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblExpand.Location = new System.Drawing.Point(4, 125);
            this.lblExpand.Name = "lblExpand";
            this.lblExpand.RotateAngle = 270;
            this.lblExpand.RotatingText = "Liste ausklappen";
            this.lblExpand.Size = new System.Drawing.Size(18, 134);
            this.lblExpand.TabIndex = 0;
            this.lblExpand.Click += new System.EventHandler(this.LblExpandClick);
            //
            // panelFill
            //
            this.panelFill.Controls.Add(this.inboxListBox);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(26, 24);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(323, 404);
            this.panelFill.TabIndex = 2;
            //
            // inboxListBox
            //
            this.inboxListBox.CheckBoxes = false;
            this.inboxListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inboxListBox.Location = new System.Drawing.Point(0, 0);
            this.inboxListBox.Name = "inboxListBox";
            this.inboxListBox.ReadOnly = false;
            this.inboxListBox.SelectedIndex = -1;
            this.inboxListBox.SelectedItem = null;
            this.inboxListBox.Size = new System.Drawing.Size(323, 404);
            this.inboxListBox.TabIndex = 0;
            //
            // CollapsibleInboxListBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelTop);
            this.Name = "CollapsibleInboxListBox";
            this.Size = new System.Drawing.Size(349, 428);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExpand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCollapse)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
