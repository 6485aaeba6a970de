namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows.Forms;

	/// <summary>
	///  Displays Diagnose features
	/// </summary>
	public partial class DiagnosePage : UserControl, IDiagnoseView {

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		///  Dispose resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (null != this.components)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", Justification =
			"ServiceCloudDiagnose is an internal tool, where i spare the effort"
			)]
		private void InitializeComponent() {
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.lLRoach = new System.Windows.Forms.LinkLabel();
			this.cbLinkType = new System.Windows.Forms.ComboBox();
			this.lblLinkvalue = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.webBrowser.Location = new System.Drawing.Point(0, 42);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(1223, 744);
			this.webBrowser.TabIndex = 0;
			// 
			// lLRoach
			// 
			this.lLRoach.AutoSize = true;
			this.lLRoach.Location = new System.Drawing.Point(656, 6);
			this.lLRoach.Name = "lLRoach";
			this.lLRoach.Size = new System.Drawing.Size(39, 13);
			this.lLRoach.TabIndex = 1;
			this.lLRoach.TabStop = true;
			this.lLRoach.Text = "Roach";
			this.lLRoach.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lLRoach_LinkClicked);
			// 
			// cbLinkType
			// 
			this.cbLinkType.FormattingEnabled = true;
			this.cbLinkType.Location = new System.Drawing.Point(13, 3);
			this.cbLinkType.Name = "cbLinkType";
			this.cbLinkType.Size = new System.Drawing.Size(196, 21);
			this.cbLinkType.TabIndex = 2;
			this.cbLinkType.SelectedIndexChanged += new System.EventHandler(this.cbLinkType_SelectedIndexChanged);
			// 
			// lblLinkvalue
			// 
			this.lblLinkvalue.AutoSize = true;
			this.lblLinkvalue.Location = new System.Drawing.Point(10, 27);
			this.lblLinkvalue.Name = "lblLinkvalue";
			this.lblLinkvalue.Size = new System.Drawing.Size(63, 13);
			this.lblLinkvalue.TabIndex = 3;
			this.lblLinkvalue.Text = "lblLinkvalue";
			// 
			// DiagnosePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblLinkvalue);
			this.Controls.Add(this.cbLinkType);
			this.Controls.Add(this.lLRoach);
			this.Controls.Add(this.webBrowser);
			this.Name = "DiagnosePage";
			this.Size = new System.Drawing.Size(1223, 786);
			this.VisibleChanged += new System.EventHandler(this.DiagnosePage_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.WebBrowser webBrowser;
		private LinkLabel lLRoach;
		private ComboBox cbLinkType;
		private Label lblLinkvalue;
	}
}
