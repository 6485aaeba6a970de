/*
 * Lets the user edit the import and export folders and the e-mail delivery setting kept in the
 * datacenter's Options, and offers to end this client's allocation. The constructor loads the
 * values for whichever mode the datacenter is in, either the BH or the LG fields. The Validating
 * handlers, the checkbox and the folder browser set _dirty as the user edits. Save writes to
 * Options only when _dirty is set. The caller learns how the dialog ended through
 * ShowDialogResult, which is either OK or Deallocate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using DataExchange.Properties;
using LxContextHelpManagerLib;
using Janus.Windows.GridEX.EditControls;

namespace Tallatix.DataExchange
{
	/// <summary>
	/// Dialog for the data exchange options.
	/// </summary>
	public class OptionForm : System.Windows.Forms.Form
	{
		private GroupBox groupBoxMain;
		private Janus.Windows.GridEX.EditControls.EditBox textBoxMail;
		private Janus.Windows.GridEX.EditControls.EditBox textBoxExport;
		private System.Windows.Forms.Label labelExport;
		private System.Windows.Forms.Label labelImport;
		private Janus.Windows.GridEX.EditControls.EditBox textBoxImport;
		private System.Windows.Forms.Label labelMail;
		private Janus.Windows.EditControls.UIButton buttonExport;
		private Janus.Windows.EditControls.UIButton buttonImport;
		private Janus.Windows.EditControls.UICheckBox checkBoxMail;
		private Janus.Windows.EditControls.UIButton buttonHelp;
		private Janus.Windows.EditControls.UIButton buttonSave;
		private Janus.Windows.EditControls.UIButton buttonCancel;
		private System.Windows.Forms.Label labelVerzeicnhisse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelSeparator2;
		private System.Windows.Forms.Label labelSeparator1;
		private System.Windows.Forms.Label label3;
		private Button buttonDeallocate;
		private Label label5;
		private Label label4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The datacenter that supplies the options being edited, the mode flags, the allocation
		/// state and the help call.
		/// </summary>
		private Datacenter40 _datacenter;
		/// <summary>
		/// Set by any accepted edit; buttonSave_Click skips writing Options while it is false.
		/// </summary>
		private bool _dirty;
		/// <summary>
		/// Keeps its default unless Save or a confirmed deallocation closes the form.
		/// </summary>
		private ShowDialogResult _showDialogResult;

		public OptionForm( Datacenter40 datacenter )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_datacenter = datacenter;

			// Only the BH and LG modes load the mail settings; in any other mode the mail controls
			// keep their designer state.
			if( datacenter.IsSTBModeBH )
			{
				checkBoxMail.Checked = datacenter.Options.SendAsMailBHPRO;
				textBoxMail.Enabled = checkBoxMail.Checked;
				textBoxMail.Text = datacenter.Options.MailBHPRO;
				// The resource text serves as a format string, with the mode name as its argument.
				labelMail.Text = string.Format( labelMail.Text, "Buchhalter" );
			}
			else if( datacenter.IsSTBModeLG )
			{
				checkBoxMail.Checked = datacenter.Options.SendAsMailLGPRO;
				textBoxMail.Enabled = checkBoxMail.Checked;
				textBoxMail.Text = datacenter.Options.MailLGPRO;
				// The doubled ampersand shows as a single literal '&' in a WinForms label instead
				// of marking a mnemonic.
				labelMail.Text = string.Format( labelMail.Text, "Lohn && Gehalt" );
			}

			textBoxExport.Text = datacenter.Options.ExportFolder;
			textBoxImport.Text = datacenter.Options.ImportFolder;

			// Reading Handle forces the window handle to be created so it can be registered. Any
			// failure is swallowed, so the dialog still opens without context help.
			try
			{
				LXContextHelpManagerClass lxHelpManager = new LXContextHelpManagerClass();
				int lxHelpParam = (int) Handle;
				lxHelpManager.RegisterDialog( lxHelpParam, "Tallatix.Pro.TaxAdvisor.TaxCentralOptions" );
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.buttonSave = new Janus.Windows.EditControls.UIButton();
            this.buttonCancel = new Janus.Windows.EditControls.UIButton();
            this.groupBoxMain = new GroupBox();
            this.buttonDeallocate = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSeparator2 = new System.Windows.Forms.Label();
            this.labelSeparator1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonHelp = new Janus.Windows.EditControls.UIButton();
            this.label1 = new System.Windows.Forms.Label();
            this.labelVerzeicnhisse = new System.Windows.Forms.Label();
            this.buttonImport = new Janus.Windows.EditControls.UIButton();
            this.textBoxExport = new Janus.Windows.GridEX.EditControls.EditBox();
            this.buttonExport = new Janus.Windows.EditControls.UIButton();
            this.labelImport = new System.Windows.Forms.Label();
            this.textBoxImport = new Janus.Windows.GridEX.EditControls.EditBox();
            this.labelExport = new System.Windows.Forms.Label();
            this.labelMail = new System.Windows.Forms.Label();
            this.checkBoxMail = new Janus.Windows.EditControls.UICheckBox();
            this.textBoxMail = new Janus.Windows.GridEX.EditControls.EditBox();
            this.groupBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(474, 382);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(106, 23);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(586, 382);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(101, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxMain.BorderRadius = 1;
            this.groupBoxMain.BorderWidth = 0;
            this.groupBoxMain.Controls.Add(this.buttonDeallocate);
            this.groupBoxMain.Controls.Add(this.label5);
            this.groupBoxMain.Controls.Add(this.label4);
            this.groupBoxMain.Controls.Add(this.label3);
            this.groupBoxMain.Controls.Add(this.labelSeparator2);
            this.groupBoxMain.Controls.Add(this.labelSeparator1);
            this.groupBoxMain.Controls.Add(this.buttonCancel);
            this.groupBoxMain.Controls.Add(this.label2);
            this.groupBoxMain.Controls.Add(this.buttonHelp);
            this.groupBoxMain.Controls.Add(this.buttonSave);
            this.groupBoxMain.Controls.Add(this.label1);
            this.groupBoxMain.Controls.Add(this.labelVerzeicnhisse);
            this.groupBoxMain.Controls.Add(this.buttonImport);
            this.groupBoxMain.Controls.Add(this.textBoxExport);
            this.groupBoxMain.Controls.Add(this.buttonExport);
            this.groupBoxMain.Controls.Add(this.labelImport);
            this.groupBoxMain.Controls.Add(this.textBoxImport);
            this.groupBoxMain.Controls.Add(this.labelExport);
            this.groupBoxMain.Controls.Add(this.labelMail);
            this.groupBoxMain.Controls.Add(this.checkBoxMail);
            this.groupBoxMain.Controls.Add(this.textBoxMail);
            this.groupBoxMain.HeaderHeight = 0;
            this.groupBoxMain.Hint = "";
            this.groupBoxMain.Location = new System.Drawing.Point(-2, -3);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.SeparatorHeight = 8;
            this.groupBoxMain.Size = new System.Drawing.Size(697, 436);
            this.groupBoxMain.TabIndex = 0;
            this.groupBoxMain.TabStop = false;
            // 
            // buttonDeallocate
            // 
            this.buttonDeallocate.Location = new System.Drawing.Point(567, 324);
            this.buttonDeallocate.Name = "buttonDeallocate";
            this.buttonDeallocate.Size = new System.Drawing.Size(117, 23);
            this.buttonDeallocate.TabIndex = 9;
            this.buttonDeallocate.Text = "Zuordnung aufheben";
            this.buttonDeallocate.UseVisualStyleBackColor = true;
            this.buttonDeallocate.Click += new System.EventHandler(this.buttonDeallocate_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(108, 284);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(564, 37);
            this.label5.TabIndex = 15;
            this.label5.Text = "Mit der folgenden Schaltfläche kann die Zuordnung für diesen Mandanten aufgehoben" +
                " werden. Dies sollte nur dann getan werden, wenn der Datenaustausch mit der Geg" +
                "enseite definitiv beendet werden soll.";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(11, 284);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 30);
            this.label4.TabIndex = 14;
            this.label4.Text = "Zuordnung aufheben";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(5, 365);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(687, 1);
            this.label3.TabIndex = 13;
            // 
            // labelSeparator2
            // 
            this.labelSeparator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator2.Location = new System.Drawing.Point(5, 264);
            this.labelSeparator2.Name = "labelSeparator2";
            this.labelSeparator2.Size = new System.Drawing.Size(687, 1);
            this.labelSeparator2.TabIndex = 12;
            // 
            // labelSeparator1
            // 
            this.labelSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator1.Location = new System.Drawing.Point(5, 152);
            this.labelSeparator1.Name = "labelSeparator1";
            this.labelSeparator1.Size = new System.Drawing.Size(684, 1);
            this.labelSeparator1.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "E-Mail-Versand";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.buttonHelp.FlatBorderColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.HighlightActiveButton = false;
            this.buttonHelp.Image = global::DataExchange.Properties.Resources.help2006;
            this.buttonHelp.ImageSize = new System.Drawing.Size(24, 24);
            this.buttonHelp.Location = new System.Drawing.Point(14, 382);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.ShowFocusRectangle = false;
            this.buttonHelp.Size = new System.Drawing.Size(25, 25);
            this.buttonHelp.TabIndex = 10;
            this.buttonHelp.UseThemes = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Verzeichnisse";
            // 
            // labelVerzeicnhisse
            // 
            this.labelVerzeicnhisse.Location = new System.Drawing.Point(108, 12);
            this.labelVerzeicnhisse.Name = "labelVerzeicnhisse";
            this.labelVerzeicnhisse.Size = new System.Drawing.Size(554, 45);
            this.labelVerzeicnhisse.TabIndex = 8;
            this.labelVerzeicnhisse.Text = resources.GetString("labelVerzeicnhisse.Text");
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(586, 63);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(98, 23);
            this.buttonImport.TabIndex = 3;
            this.buttonImport.Text = "Durchsuchen ...";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // textBoxExport
            // 
            this.textBoxExport.Location = new System.Drawing.Point(212, 101);
            this.textBoxExport.Name = "textBoxExport";
            this.textBoxExport.Size = new System.Drawing.Size(368, 20);
            this.textBoxExport.TabIndex = 5;
            this.textBoxExport.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.textBoxExport.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxFolder_Validating);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(586, 99);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(98, 23);
            this.buttonExport.TabIndex = 6;
            this.buttonExport.Text = "Durchsuchen ...";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // labelImport
            // 
            this.labelImport.Location = new System.Drawing.Point(108, 68);
            this.labelImport.Name = "labelImport";
            this.labelImport.Size = new System.Drawing.Size(102, 16);
            this.labelImport.TabIndex = 1;
            this.labelImport.Text = "Importverzeichnis:";
            // 
            // textBoxImport
            // 
            this.textBoxImport.Location = new System.Drawing.Point(212, 64);
            this.textBoxImport.Name = "textBoxImport";
            this.textBoxImport.Size = new System.Drawing.Size(368, 20);
            this.textBoxImport.TabIndex = 2;
            this.textBoxImport.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.textBoxImport.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxFolder_Validating);
            // 
            // labelExport
            // 
            this.labelExport.Location = new System.Drawing.Point(108, 104);
            this.labelExport.Name = "labelExport";
            this.labelExport.Size = new System.Drawing.Size(102, 15);
            this.labelExport.TabIndex = 4;
            this.labelExport.Text = "Exportverzeichnis:";
            // 
            // labelMail
            // 
            this.labelMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.labelMail.Location = new System.Drawing.Point(109, 163);
            this.labelMail.Name = "labelMail";
            this.labelMail.Size = new System.Drawing.Size(557, 52);
            this.labelMail.TabIndex = 0;
            this.labelMail.Text = resources.GetString("labelMail.Text");
            // 
            // checkBoxMail
            // 
            this.checkBoxMail.Location = new System.Drawing.Point(111, 224);
            this.checkBoxMail.Name = "checkBoxMail";
            this.checkBoxMail.ShowFocusRectangle = false;
            this.checkBoxMail.Size = new System.Drawing.Size(333, 20);
            this.checkBoxMail.TabIndex = 7;
            this.checkBoxMail.Text = "Exportdatei per E-Mail versenden an folgende E-Mail-Adresse:";
            this.checkBoxMail.CheckedChanged += new System.EventHandler(this.checkBoxMail_CheckedChanged);
            // 
            // textBoxMail
            // 
            this.textBoxMail.Location = new System.Drawing.Point(447, 224);
            this.textBoxMail.Name = "textBoxMail";
            this.textBoxMail.Size = new System.Drawing.Size(237, 20);
            this.textBoxMail.TabIndex = 8;
            this.textBoxMail.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.textBoxMail.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxMai_Validating);
            // 
            // OptionForm
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(695, 433);
            this.Controls.Add(this.groupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.Text = "Einstellungen";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OptionForm_HelpRequested);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void checkBoxMail_CheckedChanged(object sender, EventArgs e)
		{
			// Flips the enabled state on every change instead of reading Checked, so it relies on
			// Enabled and Checked already being in step.
			textBoxMail.Enabled = !textBoxMail.Enabled;
			_dirty = true;
		}
		/// <summary>
		/// Shared by both folder boxes. Cancel keeps focus in the box until the path exists.
		/// buttonCancel has CausesValidation off, so the dialog can still be dismissed. An empty
		/// box is accepted but does not set _dirty.
		/// </summary>
		private void textBoxFolder_Validating(object sender, CancelEventArgs e)
		{
			EditBox editBox = sender as EditBox;
			if( editBox != null )
			{
				// Writing the trimmed text back means the stored option never carries surrounding
				// spaces.
				editBox.Text = editBox.Text.Trim();
				if( editBox.Text.Length != 0 )
				{
					if( Directory.Exists(editBox.Text) == false )
					{
						MessageBox.Show( "Bitte geben Sie ein gültiges Verzeichnis an.",Util.Title);
						e.Cancel = true;
						return;	// we are done!
					}
					else
						_dirty = true;
												
				}	
			}
		}
		private void textBoxMai_Validating(object sender, CancelEventArgs e)
		{
			EditBox editBox = sender as EditBox;
			if( editBox != null )
			{
				editBox.Text = editBox.Text.Trim();
				// Empty is allowed here. buttonSave_Click rejects it separately when mail sending
				// is checked.
				if( editBox.Text.Length != 0 )
				{
					// syntax check for mail address. according to RFC 822. loosely based on http://www.regular-expressions.info/email.html
					Regex mailAddress = new Regex( @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$", RegexOptions.IgnoreCase );
					Match match = mailAddress.Match(editBox.Text);

					if( match.Success == false )
					{
						MessageBox.Show( Resources.messageWrongEmailAddress,Util.Title);
						e.Cancel = true;
						return;	// we are done!
					}
					else
						_dirty = true;
												
				}	
			}
		}
		private void buttonExport_Click(object sender, EventArgs e)
		{
			SelectDirectory( "Wählen Sie ein Verzeichnis für den Datenexport aus", _datacenter.Options.ExportFolder, ref textBoxExport );
		}

		private void buttonImport_Click(object sender, EventArgs e)
		{
			SelectDirectory( "Wählen Sie ein Verzeichnis für den Datenimport aus", _datacenter.Options.ImportFolder, ref textBoxImport );
		}

		/// <summary>
		/// With no edits it closes at once as OK without saving. A checked mailbox with an empty
		/// address shows the message and keeps the dialog open.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			bool ok = true;
			if( _dirty )
			{
				if( checkBoxMail.Checked && string.IsNullOrEmpty(textBoxMail.Text) )
				{
					MessageBox.Show( Resources.messageWrongEmailAddress,Util.Title);
					ok = false;
				}
				else
				{
					if( _datacenter.IsSTBModeBH )
					{
						_datacenter.Options.SendAsMailBHPRO = checkBoxMail.Checked;
						_datacenter.Options.MailBHPRO = textBoxMail.Text;
					}
					else if( _datacenter.IsSTBModeLG )
					{
						_datacenter.Options.SendAsMailLGPRO = checkBoxMail.Checked;
						_datacenter.Options.MailLGPRO = textBoxMail.Text;
					}
					_datacenter.Options.ExportFolder = textBoxExport.Text;
					_datacenter.Options.ImportFolder = textBoxImport.Text;
					// Persists every field at once, including the ones the user left unchanged.
					_datacenter.Options.Save();
				}
			}
			if( ok )
			{
				_showDialogResult = ShowDialogResult.OK;
				Close();
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			_datacenter.CallHelp();
		}

		/// <summary>
		/// Routes F1 to the same help call as the button. Setting Handled stops the request from
		/// going on to parent controls.
		/// </summary>
		private void OptionForm_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			buttonHelp_Click(sender, hlpevent);
			hlpevent.Handled = true;
		}

		/// <summary>
		/// Only reports the user's choice through ShowDialogResult; the form itself removes no
		/// allocation. If the mode is neither BH nor LG, the message stays empty.
		/// </summary>
		private void buttonDeallocate_Click( object sender, EventArgs e )
		{
			string caption = Resources.NoAllocationMessageTitle;
			string message = "";
			if( _datacenter.HasAllocation == false )
			{
				if( _datacenter.IsSTBModeBH )
				{
					message = Resources.NoAllocationMessageBH;
				}
				else if( _datacenter.IsSTBModeLG )
				{
					message = Resources.NoAllocationMessageLG;
				}
				MessageBox.Show( message, caption, MessageBoxButtons.OK );
				return;
			}

			caption = Resources.DeallocateMessageTitle;
			if( _datacenter.IsSTBModeBH )
			{
				message = Resources.DeallocateMessageBH;
			}
			else if( _datacenter.IsSTBModeLG )
			{
				message = Resources.DeallocateMessageLG;
			}
			if( MessageBox.Show( message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
			{
				_showDialogResult = ShowDialogResult.Deallocate;
				Close();
			}
		}

		/// <summary>
		/// The browser starts at the box's current folder if it exists, otherwise at the stored
		/// option. The path is then probed for write access before it is put in the box.
		/// </summary>
		private void SelectDirectory( string description, string defaultFolder, ref EditBox textBox )
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();

			dlg.Description = description;
			dlg.ShowNewFolderButton = true;
			if( (textBox.Text.Length != 0) && Directory.Exists( textBox.Text ) )
				dlg.SelectedPath = textBox.Text;
			else
				dlg.SelectedPath = defaultFolder;

			if( dlg.ShowDialog() == DialogResult.OK )
			{
				bool ok = true;
				string folder = dlg.SelectedPath;
				if( string.IsNullOrEmpty( folder ) == false )
				{
					// If folder exists, test it by creating an empty document that is deleted afterwards
					// otherwise create folder and delete it immediately afterwards.
					try
					{
						// A folder that does not exist yet is created and removed again, which
						// proves it could be created without leaving it behind.
						if( Directory.Exists( folder ) == false )
						{
							Directory.CreateDirectory( folder );
							Directory.Delete( folder );
						}
						else
						{
							// The probe file has a unique name, for example C:\Export plus a
							// 32-digit hex name ("N" format) ending in .lxc, so it cannot hit an
							// existing file.
							Guid guid = Guid.NewGuid();
							StringBuilder sb = new StringBuilder( @"\" );
							sb.Append( guid.ToString("N") );
							sb.Append( ".lxc" );
							File.Create( folder + sb.ToString() ).Close();
							File.Delete( folder + sb.ToString() );
						}
					}
					catch( System.Exception )
					{
						MessageBox.Show( "Das ausgewählte Verzeichnis kann nicht verwendet werden. Bitte prüfen Sie Ihre Zugriffsrechte!", Util.Title );
						// On failure, folder falls back to the box's current text. That text is
						// still written back below and still sets _dirty.
						folder = textBox.Text;
					}

				}
				else
					ok = false;

				// ok is false only when the browser returned an empty path, and then the box stays
				// untouched.
				if( ok )
				{
					textBox.Text = folder;
					_dirty = true;
				}
			}
		}
		/// <summary>
		/// Callers read this instead of the form's DialogResult to tell a save (OK) from a
		/// deallocation request.
		/// </summary>
		public ShowDialogResult ShowDialogResult 
		{ 
			get 
			{ 
				return _showDialogResult; 
			} 
		}
	}
}
