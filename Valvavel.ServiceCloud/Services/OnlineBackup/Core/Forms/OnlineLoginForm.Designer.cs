#define CODE_ANALYSIS

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.Properties;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.Forms
{
	/// <summary>
	/// Login dialog for the online service.
	/// </summary>
	[SuppressMessage( "Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Login" )]
	public class OnlineLoginForm : Form
	{
		private string _onlineCredentials;
		private string _onlineUser;
		private IContainer components;
		private Label _labelIntroduction;
		private Label _labelEmail;
		private TextBox _textBoxEmail;
		private Label _labelPass;
		private TextBox _textBoxPass;
		private Button _buttonOk;
		private Button _buttonCancel;
		private ErrorProvider errorProvider;

		/// <summary>
		/// Gets or sets the online user.
		/// </summary>
		public string OnlineUser
		{
			get { return _onlineUser; }
			set { _onlineUser = value; }
		}

		/// <summary>
		/// Gets or sets the online credentials.
		/// </summary>
		public string OnlineCredentials
		{
			get { return _onlineCredentials; }
			set { _onlineCredentials = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OnlineLoginForm"/> class.
		/// </summary>
		public OnlineLoginForm()
		{
			InitializeComponent();
		}

		private void _textBoxEmail_Validating( object sender, System.ComponentModel.CancelEventArgs e )
		{
			Match match = Regex.Match( _textBoxEmail.Text.Trim(),
				 @"^[a-z][a-z|0-9|]*([_][a-z|0-9]+)*([.][a-z|0-9]+([_][a-z|0-9]+)*)?@[a-z][a-z|0-9|]*\.([a-z][a-z|0-9]*(\.[a-z][a-z|0-9]*)?)$",
				 RegexOptions.IgnoreCase );

			if (( match != null && match.Success ) || string.IsNullOrEmpty( _textBoxEmail.Text ))
			{
				errorProvider.SetError( _textBoxEmail, "" );
				return;
			}
			errorProvider.SetError( _textBoxEmail, "Ungültige E-Mail-Adresse." );
		}


		private void _textBoxEmail_Validated( object sender, System.EventArgs e )
		{
			OnlineUser = _textBoxEmail.Text.Trim();
		}

		private void _textBoxPass_Validated( object sender, System.EventArgs e )
		{
			OnlineCredentials = _textBoxPass.Text;
		}



		private void OnlineLoginForm_Load( object sender, System.EventArgs e )
		{
			_textBoxEmail.Text = OnlineUser;
			_textBoxPass.Text = OnlineCredentials;
		}

		private void _buttonOk_Click( object sender, System.EventArgs e )
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void _buttonCancel_Click( object sender, System.EventArgs e )
		{
			MessageBox.Show( this, Resources.LogInCanceledString, Resources.BizPlatformLoginNotSuccessfullTitleString, MessageBoxButtons.OK, MessageBoxIcon.None );
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager( typeof( OnlineLoginForm ) );
			_labelIntroduction = new Label();
			_labelEmail = new Label();
			_textBoxEmail = new TextBox();
			_labelPass = new Label();
			_textBoxPass = new TextBox();
			_buttonOk = new Button();
			_buttonCancel = new Button();
			errorProvider = new ErrorProvider( components );
			( (ISupportInitialize)errorProvider ).BeginInit();
			SuspendLayout();
			// 
			// _labelIntroduction
			// 
			resources.ApplyResources( _labelIntroduction, "_labelIntroduction" );
			_labelIntroduction.Name = "_labelIntroduction";
			// 
			// _labelEmail
			// 
			resources.ApplyResources( _labelEmail, "_labelEmail" );
			_labelEmail.Name = "_labelEmail";
			// 
			// _textBoxEmail
			// 
			resources.ApplyResources( _textBoxEmail, "_textBoxEmail" );
			_textBoxEmail.Name = "_textBoxEmail";
			_textBoxEmail.Validated += new System.EventHandler( _textBoxEmail_Validated );
			_textBoxEmail.Validating += new CancelEventHandler( _textBoxEmail_Validating );
			// 
			// _labelPass
			// 
			resources.ApplyResources( _labelPass, "_labelPass" );
			_labelPass.Name = "_labelPass";
			// 
			// _textBoxPass
			// 
			resources.ApplyResources( _textBoxPass, "_textBoxPass" );
			_textBoxPass.Name = "_textBoxPass";
			_textBoxPass.UseSystemPasswordChar = true;
			_textBoxPass.Validated += new System.EventHandler( _textBoxPass_Validated );
			// 
			// _buttonOk
			// 
			resources.ApplyResources( _buttonOk, "_buttonOk" );
			_buttonOk.Name = "_buttonOk";
			_buttonOk.UseVisualStyleBackColor = true;
			_buttonOk.Click += new System.EventHandler( _buttonOk_Click );
			// 
			// _buttonCancel
			// 
			resources.ApplyResources( _buttonCancel, "_buttonCancel" );
			_buttonCancel.Name = "_buttonCancel";
			_buttonCancel.UseVisualStyleBackColor = true;
			_buttonCancel.Click += new System.EventHandler( _buttonCancel_Click );
			// 
			// errorProvider
			// 
			errorProvider.ContainerControl = this;
			// 
			// OnlineLoginForm
			// 
			resources.ApplyResources( this, "$this" );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( _buttonCancel );
			Controls.Add( _buttonOk );
			Controls.Add( _textBoxPass );
			Controls.Add( _labelPass );
			Controls.Add( _textBoxEmail );
			Controls.Add( _labelEmail );
			Controls.Add( _labelIntroduction );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "OnlineLoginForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			Load += new System.EventHandler( OnlineLoginForm_Load );
			( (ISupportInitialize)errorProvider ).EndInit();
			ResumeLayout( false );
			PerformLayout();
		}
	}
}
