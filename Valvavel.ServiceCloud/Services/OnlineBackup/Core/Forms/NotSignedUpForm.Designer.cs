using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.Forms
{
	/// <summary>
	/// Class NotSignedUpForm.
	/// </summary>
	public class NotSignedUpForm : Form
	{
		private bool _linkClicked;
		private IContainer components;
		private LinkLabel _linkLabel;
		private Label _labelInto1;
		private Label _labelMainText;
		private Button _buttonOk;

		/// <summary>
		/// Gets or sets a value indicating whether [link clicked].
		/// </summary>
		/// <value><c>true</c> if [link clicked]; otherwise, <c>false</c>.</value>
		public bool LinkClicked
		{
			get { return _linkClicked; }
			set { _linkClicked = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NotSignedUpForm"/> class.
		/// </summary>
		public NotSignedUpForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handles the LinkClicked event of the _linkLabel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs" /> instance containing the event data.</param>
		private void _linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkClicked = true;
			Close();
		}

		/// <summary>
		/// Handles the Click event of the _buttonOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void _buttonOk_Click(object sender, System.EventArgs e)
		{
			LinkClicked = false;
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NotSignedUpForm));
			_linkLabel = new LinkLabel();
			_labelInto1 = new Label();
			_labelMainText = new Label();
			_buttonOk = new Button();
			SuspendLayout();
			// 
			// _linkLabel
			// 
			resources.ApplyResources(_linkLabel, "_linkLabel");
			_linkLabel.Name = "_linkLabel";
			_linkLabel.TabStop = true;
			_linkLabel.VisitedLinkColor = Color.Blue;
			_linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(_linkLabel_LinkClicked);
			// 
			// _labelInto1
			// 
			resources.ApplyResources(_labelInto1, "_labelInto1");
			_labelInto1.Name = "_labelInto1";
			// 
			// _labelMainText
			// 
			resources.ApplyResources(_labelMainText, "_labelMainText");
			_labelMainText.Name = "_labelMainText";
			// 
			// _buttonOk
			// 
			resources.ApplyResources(_buttonOk, "_buttonOk");
			_buttonOk.Name = "_buttonOk";
			_buttonOk.UseVisualStyleBackColor = true;
			_buttonOk.Click += new System.EventHandler(_buttonOk_Click);
			// 
			// NotSignedUpForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_buttonOk);
			Controls.Add(_labelMainText);
			Controls.Add(_labelInto1);
			Controls.Add(_linkLabel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "NotSignedUpForm";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
