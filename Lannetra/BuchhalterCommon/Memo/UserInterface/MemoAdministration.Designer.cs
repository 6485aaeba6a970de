namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
	partial class MemoAdministration
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TreeView treeNote;
		private System.Windows.Forms.Button buttonEnd;
		private System.Windows.Forms.Button buttonDeleteNote;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button buttonEditNote;
		private System.Windows.Forms.TreeView treeFile;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button buttonEditFile;
		private System.Windows.Forms.Button buttonDeleteFile;
		private System.Windows.Forms.Label textNote;
		private System.Windows.Forms.Label textFile;
		private System.Windows.Forms.Button buttonReload;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoAdministration));
			this.treeNote = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonEnd = new System.Windows.Forms.Button();
			this.buttonDeleteNote = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonEditNote = new System.Windows.Forms.Button();
			this.treeFile = new System.Windows.Forms.TreeView();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.textNote = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.textFile = new System.Windows.Forms.Label();
			this.buttonEditFile = new System.Windows.Forms.Button();
			this.buttonDeleteFile = new System.Windows.Forms.Button();
			this.buttonReload = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeNote
			// 
			this.treeNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeNote.FullRowSelect = true;
			this.treeNote.HideSelection = false;
			this.treeNote.ImageIndex = 1;
			this.treeNote.ImageList = this.imageList;
			this.treeNote.Location = new System.Drawing.Point(6, 6);
			this.treeNote.Name = "treeNote";
			this.treeNote.SelectedImageIndex = 0;
			this.treeNote.ShowLines = false;
			this.treeNote.ShowNodeToolTips = true;
			this.treeNote.Size = new System.Drawing.Size(477, 402);
			this.treeNote.TabIndex = 0;
			this.treeNote.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeNote_AfterSelect);
			this.treeNote.DoubleClick += new System.EventHandler(this.treeNote_DoubleClick);
			// 
			// imageList
			// 
			this.imageList.Images.AddRange(new System.Drawing.Image[] { Properties.Resources.MemoNote1, Properties.Resources.MemoNote0, Properties.Resources.MemoFile1, Properties.Resources.MemoFile0 });
			this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList.Images.SetKeyName(0, "MemoNote1.bmp");
            this.imageList.Images.SetKeyName(1, "MemoNote0.bmp");
            this.imageList.Images.SetKeyName(2, "MemoFile1.bmp");
            this.imageList.Images.SetKeyName(3, "MemoFile0.bmp");
            // 
            // buttonEnd
            // 
            this.buttonEnd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonEnd.Location = new System.Drawing.Point(642, 459);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Size = new System.Drawing.Size(110, 26);
            this.buttonEnd.TabIndex = 2;
            this.buttonEnd.Text = "&Beenden";
            this.buttonEnd.UseVisualStyleBackColor = true;
            this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
            // 
            // buttonDeleteNote
            // 
            this.buttonDeleteNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonDeleteNote.Image = global::Lannetra.BuchhalterCommon.Memo.UserInterface.Properties.Resources.delete;
            this.buttonDeleteNote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDeleteNote.Location = new System.Drawing.Point(493, 379);
            this.buttonDeleteNote.Name = "buttonDeleteNote";
            this.buttonDeleteNote.Size = new System.Drawing.Size(115, 26);
            this.buttonDeleteNote.TabIndex = 4;
            this.buttonDeleteNote.Text = "Notiz löschen";
            this.buttonDeleteNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDeleteNote.UseVisualStyleBackColor = true;
            this.buttonDeleteNote.Click += new System.EventHandler(this.buttonDeleteNote_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.Enabled = false;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Image = global::Lannetra.BuchhalterCommon.Memo.UserInterface.Properties.Resources.helpNew32;
            this.buttonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHelp.Location = new System.Drawing.Point(12, 455);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(72, 35);
            this.buttonHelp.TabIndex = 6;
            this.buttonHelp.Text = "&Hilfe";
            this.buttonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.buttonHelp.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonHelp_HelpRequested);
            // 
            // buttonEditNote
            // 
            this.buttonEditNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonEditNote.Image = global::Lannetra.BuchhalterCommon.Memo.UserInterface.Properties.Resources.edit;
            this.buttonEditNote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEditNote.Location = new System.Drawing.Point(610, 379);
            this.buttonEditNote.Name = "buttonEditNote";
            this.buttonEditNote.Size = new System.Drawing.Size(116, 26);
            this.buttonEditNote.TabIndex = 7;
            this.buttonEditNote.Text = "Notiz ändern";
            this.buttonEditNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEditNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEditNote.UseVisualStyleBackColor = true;
            this.buttonEditNote.Click += new System.EventHandler(this.buttonEditNote_Click);
            // 
            // treeFile
            // 
            this.treeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeFile.FullRowSelect = true;
			this.treeFile.HideSelection = false;
			this.treeFile.ImageIndex = 3;
			this.treeFile.ImageList = this.imageList;
			this.treeFile.Location = new System.Drawing.Point(6, 6);
			this.treeFile.Name = "treeFile";
			this.treeFile.SelectedImageIndex = 2;
			this.treeFile.ShowLines = false;
			this.treeFile.ShowNodeToolTips = true;
			this.treeFile.Size = new System.Drawing.Size(357, 405);
			this.treeFile.TabIndex = 8;
			this.treeFile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFile_AfterSelect);
			this.treeFile.DoubleClick += new System.EventHandler(this.treeFile_DoubleClick);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(740, 437);
			this.tabControl.TabIndex = 9;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.textNote);
			this.tabPage1.Controls.Add(this.treeNote);
			this.tabPage1.Controls.Add(this.buttonEditNote);
			this.tabPage1.Controls.Add(this.buttonDeleteNote);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(732, 411);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Verwaltung Notizen";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// textNote
			// 
			this.textNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textNote.Location = new System.Drawing.Point(490, 7);
			this.textNote.Name = "textNote";
			this.textNote.Size = new System.Drawing.Size(236, 318);
			this.textNote.TabIndex = 8;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.textFile);
			this.tabPage2.Controls.Add(this.buttonEditFile);
			this.tabPage2.Controls.Add(this.buttonDeleteFile);
			this.tabPage2.Controls.Add(this.treeFile);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(732, 414);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Verwaltung Belege";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// textFile
			// 
			this.textFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textFile.Location = new System.Drawing.Point(369, 7);
			this.textFile.Name = "textFile";
			this.textFile.Size = new System.Drawing.Size(237, 378);
			this.textFile.TabIndex = 13;
			// 
			// buttonEditFile
			// 
			this.buttonEditFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditFile.Image = global::Lannetra.BuchhalterCommon.Memo.UserInterface.Properties.Resources.edit;
			this.buttonEditFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEditFile.Location = new System.Drawing.Point(490, 388);
			this.buttonEditFile.Name = "buttonEditFile";
			this.buttonEditFile.Size = new System.Drawing.Size(116, 23);
			this.buttonEditFile.TabIndex = 12;
			this.buttonEditFile.Text = "Belege ändern";
			this.buttonEditFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonEditFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonEditFile.UseVisualStyleBackColor = true;
			this.buttonEditFile.Click += new System.EventHandler(this.buttonEditFile_Click);
			// 
			// buttonDeleteFile
			// 
			this.buttonDeleteFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDeleteFile.Image = global::Lannetra.BuchhalterCommon.Memo.UserInterface.Properties.Resources.delete;
			this.buttonDeleteFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDeleteFile.Location = new System.Drawing.Point(369, 388);
			this.buttonDeleteFile.Name = "buttonDeleteFile";
			this.buttonDeleteFile.Size = new System.Drawing.Size(115, 23);
			this.buttonDeleteFile.TabIndex = 10;
			this.buttonDeleteFile.Text = "Belege löschen";
			this.buttonDeleteFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonDeleteFile.UseVisualStyleBackColor = true;
			this.buttonDeleteFile.Click += new System.EventHandler(this.buttonDeleteFile_Click);
			// 
			// buttonReload
			// 
			this.buttonReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonReload.Location = new System.Drawing.Point(526, 459);
			this.buttonReload.Name = "buttonReload";
			this.buttonReload.Size = new System.Drawing.Size(110, 26);
			this.buttonReload.TabIndex = 2;
			this.buttonReload.Text = "&Einlesen";
			this.buttonReload.UseVisualStyleBackColor = true;
			this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
			// 
			// MemoAdministration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(764, 502);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonReload);
			this.Controls.Add(this.buttonEnd);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 440);
			this.Name = "MemoAdministration";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Verwaltung Notizen/Belege";
			this.Shown += new System.EventHandler(this.MemoAdministration_Shown);
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
