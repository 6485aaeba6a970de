/*
 * Runs the data-exchange dialog, which records one user choice for the caller: import a file
 * listed in the import grid, start an export, re-run an entry from the history grid, or deallocate
 * via the options dialog. Each button handler checks the matching right on the datacenter, stores
 * the choice in _showDialogResult and, where needed, an XmlDocument in _return, then closes the
 * form. The caller reads ShowDialogResult and then the Import, ReImport or ReExport property, each
 * of which returns null unless the stored result matches it. The form is built only through
 * CreateMainForm. Selecting a history row sets _ExportDurchfuhren, and the re-run button reads it
 * to choose between export and import.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.GridEX;

namespace Tallatix.DataExchange
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		#region Felder
		/// <summary>
		/// Supplies the rights flags, the options (import folder), help, the STB mode flags and the
		/// ReExport/ReImport calls used throughout the form.
		/// </summary>
		private Datacenter40 _datacenter;
		private HistoryCollection _historyCollection;
		private ImportCollection _importCollection;
		/// <summary>
		/// Set by the handlers just before Close. It keeps the enum's default value when the form
		/// is closed with the cancel button.
		/// </summary>
		private ShowDialogResult _showDialogResult;
		/// <summary>
		/// Document built for Import, ReImport or ReExport. Callers reach it only through the
		/// property that matches _showDialogResult.
		/// </summary>
		private XmlDocument _return;
        /// <summary>
        /// True when the selected history row has an empty ImportDate.
        /// buttonExportDurchfuhren_Click then re-runs an export instead of an import.
        /// </summary>
        private bool _ExportDurchfuhren = false;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
	    private System.Windows.Forms.Label labelHistory;

		private GroupBox groupBoxMain;
		private System.Windows.Forms.Label labelImport;
		private Janus.Windows.GridEX.GridEX gridHistory;
		private Janus.Windows.EditControls.UIButton buttonHelp;
		private Janus.Windows.EditControls.UIButton buttonCancel;
		private Janus.Windows.EditControls.UIButton buttonImport;
		private Janus.Windows.EditControls.UIButton buttonExport;
		private System.Windows.Forms.Label Datenexport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelSeparator1;
		private System.Windows.Forms.Label labelDatenimport;
		private System.Windows.Forms.Button buttonEinstellungen;
		private System.Windows.Forms.Button buttonAnderesVerzeichnis;
		private System.Windows.Forms.Label labelHistorie;
		private System.Windows.Forms.Label labelSeparator2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonExportDurchfuhren;
		private Janus.Windows.GridEX.GridEX gridImport;

		#region constructor
		/// <summary>
		/// Private, so instances come only from CreateMainForm, which also hands an image to the
		/// history collection.
		/// </summary>
		private MainForm( Datacenter40 datacenter, HistoryCollection historyCollection, ImportCollection importCollection )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			_datacenter = datacenter;
			_historyCollection = historyCollection;
			_importCollection = importCollection;


			//Kontexthilfe registrieren
			try
			{
				LxContextHelpManagerLib.ILXContextHelpManager controlHelp = new LxContextHelpManagerLib.LXContextHelpManagerClass();
				// Reading Handle creates the native window if it does not exist yet, so the help
				// manager can register it before the form is shown.
				int intHandle = this.Handle.ToInt32();

				// BH mode is tested before LG, so BH's help key wins if both flags are set. Any
				// exception from the help component is swallowed and construction continues.
				if(_datacenter.IsSTBModeBH)
				{
					controlHelp.RegisterDialog(intHandle, "Tallatix.Pro.DataExchange.DataCenterBH");
				}
				else if(_datacenter.IsSTBModeLG)
				{
					controlHelp.RegisterDialog(intHandle, "Tallatix.Pro.DataExchange.DataCenterLG");
				}
				else
				{
					controlHelp.RegisterDialog(intHandle, "Tallatix.Pro.DataExchange.DataCenter");
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// CreateMainForm
		/// </summary>
		public static MainForm CreateMainForm( Datacenter40 datacenter, HistoryCollection historyCollection, ImportCollection importCollection )
		{
			MainForm form = new MainForm( datacenter, historyCollection, importCollection );

			// Image index 1 is also the index FormattingRow puts into the Hint cell of history
			// rows without an import date.
			historyCollection.ImageMail = form.imageList.Images[1];

			return form;
		}
		#endregion

		#region protected methods
		/// <summary>
		/// dispose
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			Janus.Windows.GridEX.GridEXLayout gridImport_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridHistory_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridHistory_Layout_1 = new Janus.Windows.GridEX.GridEXLayout();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonCancel = new Janus.Windows.EditControls.UIButton();
			this.groupBoxMain = new GroupBox();
			this.buttonExportDurchfuhren = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.labelHistorie = new System.Windows.Forms.Label();
			this.labelSeparator2 = new System.Windows.Forms.Label();
			this.buttonImport = new Janus.Windows.EditControls.UIButton();
			this.buttonHelp = new Janus.Windows.EditControls.UIButton();
			this.buttonAnderesVerzeichnis = new System.Windows.Forms.Button();
			this.buttonEinstellungen = new System.Windows.Forms.Button();
			this.labelDatenimport = new System.Windows.Forms.Label();
			this.labelSeparator1 = new System.Windows.Forms.Label();
			this.buttonExport = new Janus.Windows.EditControls.UIButton();
			this.Datenexport = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelImport = new System.Windows.Forms.Label();
			this.gridImport = new Janus.Windows.GridEX.GridEX();
			this.labelHistory = new System.Windows.Forms.Label();
			this.gridHistory = new Janus.Windows.GridEX.GridEX();
			this.groupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridImport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "Import.ico");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			// 
			// buttonCancel
			// 
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonCancel.Location = new System.Drawing.Point(669, 505);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(122, 23);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "Schließen";
			// 
			// groupBoxMain
			// 
			this.groupBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxMain.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxMain.BorderRadius = 1;
			this.groupBoxMain.BorderWidth = 0;
			this.groupBoxMain.Controls.Add(this.buttonExportDurchfuhren);
			this.groupBoxMain.Controls.Add(this.label2);
			this.groupBoxMain.Controls.Add(this.labelHistorie);
			this.groupBoxMain.Controls.Add(this.labelSeparator2);
			this.groupBoxMain.Controls.Add(this.buttonCancel);
			this.groupBoxMain.Controls.Add(this.buttonImport);
			this.groupBoxMain.Controls.Add(this.buttonHelp);
			this.groupBoxMain.Controls.Add(this.buttonAnderesVerzeichnis);
			this.groupBoxMain.Controls.Add(this.buttonEinstellungen);
			this.groupBoxMain.Controls.Add(this.labelDatenimport);
			this.groupBoxMain.Controls.Add(this.labelSeparator1);
			this.groupBoxMain.Controls.Add(this.buttonExport);
			this.groupBoxMain.Controls.Add(this.Datenexport);
			this.groupBoxMain.Controls.Add(this.label1);
			this.groupBoxMain.Controls.Add(this.labelImport);
			this.groupBoxMain.Controls.Add(this.gridImport);
			this.groupBoxMain.Controls.Add(this.labelHistory);
			this.groupBoxMain.Controls.Add(this.gridHistory);
			this.groupBoxMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxMain.HeaderHeight = 0;
			this.groupBoxMain.Hint = "";
			this.groupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMain.Name = "groupBoxMain";
			this.groupBoxMain.SeparatorHeight = 8;
			this.groupBoxMain.Size = new System.Drawing.Size(805, 538);
			this.groupBoxMain.TabIndex = 0;
			this.groupBoxMain.TabStop = false;
			// 
			// buttonExportDurchfuhren
			// 
			this.buttonExportDurchfuhren.Enabled = false;
			this.buttonExportDurchfuhren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonExportDurchfuhren.Location = new System.Drawing.Point(641, 468);
			this.buttonExportDurchfuhren.Name = "buttonExportDurchfuhren";
			this.buttonExportDurchfuhren.Size = new System.Drawing.Size(150, 23);
			this.buttonExportDurchfuhren.TabIndex = 17;
			this.buttonExportDurchfuhren.Text = "Export erneut durchführen";
			this.buttonExportDurchfuhren.UseVisualStyleBackColor = true;
			this.buttonExportDurchfuhren.Click += new System.EventHandler(this.buttonExportDurchfuhren_Click);
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Location = new System.Drawing.Point(15, 497);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(775, 1);
			this.label2.TabIndex = 16;
			// 
			// labelHistorie
			// 
			this.labelHistorie.AutoSize = true;
			this.labelHistorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHistorie.Location = new System.Drawing.Point(101, 293);
			this.labelHistorie.Name = "labelHistorie";
			this.labelHistorie.Size = new System.Drawing.Size(518, 13);
			this.labelHistorie.TabIndex = 15;
			this.labelHistorie.Text = "Die folgenden Export- und Importvorgänge wurden in der Vergangenheit für diesen Ma" +
				"ndanten durchgeführt:";
			// 
			// labelSeparator2
			// 
			this.labelSeparator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSeparator2.Location = new System.Drawing.Point(15, 285);
			this.labelSeparator2.Name = "labelSeparator2";
			this.labelSeparator2.Size = new System.Drawing.Size(775, 1);
			this.labelSeparator2.TabIndex = 14;
			this.labelSeparator2.Text = "label2";
			// 
			// buttonImport
			// 
			this.buttonImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonImport.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonImport.Icon")));
			this.buttonImport.Location = new System.Drawing.Point(669, 253);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(122, 23);
			this.buttonImport.TabIndex = 8;
			this.buttonImport.Text = "Import starten";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Appearance = Janus.Windows.UI.Appearance.Office2007;
			this.buttonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonHelp.FlatBorderColor = System.Drawing.SystemColors.Control;
			this.buttonHelp.HighlightActiveButton = false;
			this.buttonHelp.Image = global::DataExchange.Properties.Resources.help2006;
			this.buttonHelp.ImageSize = new System.Drawing.Size(24, 24);
			this.buttonHelp.Location = new System.Drawing.Point(19, 505);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.ShowFocusRectangle = false;
			this.buttonHelp.Size = new System.Drawing.Size(25, 25);
			this.buttonHelp.TabIndex = 11;
			this.buttonHelp.UseThemes = false;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonAnderesVerzeichnis
			// 
			this.buttonAnderesVerzeichnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonAnderesVerzeichnis.Location = new System.Drawing.Point(541, 253);
			this.buttonAnderesVerzeichnis.Name = "buttonAnderesVerzeichnis";
			this.buttonAnderesVerzeichnis.Size = new System.Drawing.Size(122, 23);
			this.buttonAnderesVerzeichnis.TabIndex = 13;
			this.buttonAnderesVerzeichnis.Text = "Anderes Verzeichnis";
			this.buttonAnderesVerzeichnis.UseVisualStyleBackColor = true;
			this.buttonAnderesVerzeichnis.Click += new System.EventHandler(this.buttonAnderesVerzeichnis_Click);
			// 
			// buttonEinstellungen
			// 
			this.buttonEinstellungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonEinstellungen.Location = new System.Drawing.Point(541, 505);
			this.buttonEinstellungen.Name = "buttonEinstellungen";
			this.buttonEinstellungen.Size = new System.Drawing.Size(122, 23);
			this.buttonEinstellungen.TabIndex = 12;
			this.buttonEinstellungen.Text = "Einstellungen";
			this.buttonEinstellungen.UseVisualStyleBackColor = true;
			this.buttonEinstellungen.Click += new System.EventHandler(this.buttonEinstellungen_Click);
			// 
			// labelDatenimport
			// 
			this.labelDatenimport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDatenimport.Location = new System.Drawing.Point(102, 57);
			this.labelDatenimport.Name = "labelDatenimport";
			this.labelDatenimport.Size = new System.Drawing.Size(689, 54);
			this.labelDatenimport.TabIndex = 11;
			this.labelDatenimport.Text = resources.GetString("labelDatenimport.Text");
			// 
			// labelSeparator1
			// 
			this.labelSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSeparator1.Location = new System.Drawing.Point(15, 48);
			this.labelSeparator1.Name = "labelSeparator1";
			this.labelSeparator1.Size = new System.Drawing.Size(775, 1);
			this.labelSeparator1.TabIndex = 10;
			// 
			// buttonExport
			// 
			this.buttonExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonExport.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonExport.Icon")));
			this.buttonExport.Location = new System.Drawing.Point(682, 8);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.ShowFocusRectangle = false;
			this.buttonExport.Size = new System.Drawing.Size(108, 23);
			this.buttonExport.TabIndex = 9;
			this.buttonExport.Text = "Export starten";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// Datenexport
			// 
			this.Datenexport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Datenexport.Location = new System.Drawing.Point(102, 8);
			this.Datenexport.Name = "Datenexport";
			this.Datenexport.Size = new System.Drawing.Size(548, 40);
			this.Datenexport.TabIndex = 9;
			this.Datenexport.Text = "Wenn Sie die Daten dieses Mandanten exportieren möchten um ihm diese zukommen zu l" +
				"assen, dann klicken Sie auf die Schaltfläche \"Export starten\".";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Datenexport";
			// 
			// labelImport
			// 
			this.labelImport.AutoSize = true;
			this.labelImport.BackColor = System.Drawing.Color.Transparent;
			this.labelImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelImport.Location = new System.Drawing.Point(16, 56);
			this.labelImport.Name = "labelImport";
			this.labelImport.Size = new System.Drawing.Size(75, 13);
			this.labelImport.TabIndex = 0;
			this.labelImport.Text = "Datenimport";
			// 
			// gridImport
			// 
			gridImport_DesignTimeLayout.LayoutString = resources.GetString("gridImport_DesignTimeLayout.LayoutString");
			this.gridImport.DesignTimeLayout = gridImport_DesignTimeLayout;
			this.gridImport.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridImport.EventErrorHandling = false;
			this.gridImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridImport.GroupByBoxVisible = false;
			this.gridImport.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridImport.ImageList = this.imageList;
			this.gridImport.Location = new System.Drawing.Point(104, 113);
			this.gridImport.Name = "gridImport";
			this.gridImport.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
			this.gridImport.Size = new System.Drawing.Size(687, 131);
			this.gridImport.TabIndex = 7;
			// 
			// labelHistory
			// 
			this.labelHistory.BackColor = System.Drawing.Color.Transparent;
			this.labelHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHistory.Location = new System.Drawing.Point(16, 293);
			this.labelHistory.Name = "labelHistory";
			this.labelHistory.Size = new System.Drawing.Size(81, 16);
			this.labelHistory.TabIndex = 0;
			this.labelHistory.Text = "Historie";
			// 
			// gridHistory
			// 
			this.gridHistory.EventErrorHandling = false;
			this.gridHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridHistory.GroupByBoxVisible = false;
			this.gridHistory.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridHistory.ImageList = this.imageList;
			gridHistory_Layout_0.IsCurrentLayout = true;
			gridHistory_Layout_0.Key = "Import";
			gridHistory_Layout_0.LayoutString = resources.GetString("gridHistory_Layout_0.LayoutString");
			gridHistory_Layout_1.Key = "Export";
			gridHistory_Layout_1.LayoutString = resources.GetString("gridHistory_Layout_1.LayoutString");
			this.gridHistory.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridHistory_Layout_0,
            gridHistory_Layout_1});
			this.gridHistory.Location = new System.Drawing.Point(104, 311);
			this.gridHistory.Name = "gridHistory";
			this.gridHistory.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
			this.gridHistory.Size = new System.Drawing.Size(687, 149);
			this.gridHistory.TabIndex = 4;
			this.gridHistory.SelectionChanged += new System.EventHandler(this.gridHistory_SelectionChanged);
			this.gridHistory.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridHistory_FormattingRow);
			// 
			// MainForm
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(805, 538);
			this.Controls.Add(this.groupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.Text = "Datenaustausch-Center";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
			this.groupBoxMain.ResumeLayout(false);
			this.groupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridImport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region events
		/// <summary>
		/// MainForm_Load
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// The import grid is bound before Refresh runs. The import button is enabled only when
			// Refresh returns true.
			gridImport.SetDataBinding( _importCollection, "");
			buttonImport.Enabled = _importCollection.Refresh();
			gridImport.Refetch();
			gridImport.MoveFirst();

			gridHistory.MoveFirst();
			GridEXLayout layout = gridHistory.Layouts["Import"];
			// The history is reloaded with both node types. The "Import" layout is unbound and
			// made current, then rebound to the refreshed collection. An exception from the rebind
			// is ignored.
			_historyCollection.Refresh( HistoryCollection.NodeType.importAndexport );
			layout.SetDataBinding( null, "" );
			layout.IsCurrentLayout = true;
            try
            {
                layout.SetDataBinding(_historyCollection, "");
            }
            catch
            {
 
            }
			gridHistory.Row = -3;
            // The re-run button stays disabled until gridHistory_SelectionChanged enables it for a
            // row with a CurrentNumber.
            buttonExportDurchfuhren.Enabled = false;
		}

		/// <summary>
		/// linkLabelOptions_LinkClicked
		/// </summary>
		private void linkLabelOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the options dialog modally. Unlike buttonEinstellungen_Click, it ignores a
			// Deallocate result.
			OptionForm form = new OptionForm( _datacenter );
			form.ShowDialog( this );
		}

		/// <summary>
		/// linkLabelImportFolder_LinkClicked
		/// </summary>
		private void linkLabelImportFolder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Same folder selection as buttonAnderesVerzeichnis_Click, but without the
			// import-rights check.
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "Wählen Sie einen Import Ordner aus.";
			folderBrowserDialog.ShowNewFolderButton = false;
			folderBrowserDialog.SelectedPath = _datacenter.Options.ImportFolder;
			if( folderBrowserDialog.ShowDialog() == DialogResult.OK )
			{
				try
				{
					gridImport.MoveFirst();
				}
				catch
				{
				}
				// The chosen folder is saved to the options only when Refresh accepts it. On false
				// the button is disabled and the previous folder stays stored.
				buttonImport.Enabled = _importCollection.Refresh( folderBrowserDialog.SelectedPath );
				if( buttonImport.Enabled )
				{
					_datacenter.Options.ImportFolder = folderBrowserDialog.SelectedPath;
				}
				try
				{
					gridImport.Refetch();
				}
				catch
				{
				}
			}			
		}

		/// <summary>
		/// buttonImport_Click
		/// </summary>
		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			//Rechtetest
			if( _datacenter.HasRightImport == false )
			{
				// The message is built from the NoRightsMessage format, the right's name and an
				// empty third argument. Literal "\n" sequences are turned into real line breaks.
				MessageBox.Show(String.Format(global::DataExchange.Properties.Resources.NoRightsMessage, global::DataExchange.Properties.Resources.RightDataImport, "").Replace("\\n", "\n"),"",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
		
			// The current import row's Data cell holds an XmlNode. If the value is not an XmlNode,
			// the cast yields null and that null goes to CreateDocument.
			XmlNode node = gridImport.GetRow().Cells["Data"].Value as XmlNode;
			_return = _importCollection.CreateDocument( node );
			// The result is stored before Close so the caller can read it once ShowDialog returns.
			_showDialogResult = ShowDialogResult.Import;

			this.Close();
		}

		/// <summary>
		/// buttonExport_Click
		/// </summary>
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			//Rechtetest
			if( _datacenter.HasRightExport == false )
			{
				MessageBox.Show(String.Format(global::DataExchange.Properties.Resources.NoRightsMessage, global::DataExchange.Properties.Resources.RightDataExport, "").Replace("\\n", "\n"),"",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
		
			// No document is prepared for an export. Only the result value reaches the caller, and
			// the Export case has no document property.
			_showDialogResult = ShowDialogResult.Export;

			this.Close();
		}

		/// <summary>
		/// buttonHelp_Click
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			_datacenter.CallHelp();
		}

		/// <summary>
		/// helpRequested
		/// </summary>
		private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Routes the form's help request (such as F1) to the help button. Setting Handled
			// stops the event from reaching the parent control.
			this.buttonHelp_Click( sender, hlpevent );
			hlpevent.Handled = true;
		}

		#endregion

		#region public Property
		/// <summary>
		/// dialogResult
		/// </summary>
		public ShowDialogResult ShowDialogResult
		{
			get{ return _showDialogResult; }
		}

		/// <summary>
		/// ReImport
		/// </summary>
		public XmlDocument ReImport
		{
			get
			{
				// Returns the stored document only when the last choice was ReImport. Otherwise it
				// returns null, even if _return holds a document from another branch.
				if( _showDialogResult == ShowDialogResult.ReImport )
				{
					return _return;					
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// ReExport
		/// </summary>
		public XmlDocument ReExport
		{
			get
			{
				// Same pattern as ReImport, keyed on ReExport.
				if( _showDialogResult == ShowDialogResult.ReExport )
				{
					return _return;					
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Import
		/// </summary>
		public XmlDocument Import
		{
			get
			{
				// Same pattern, keyed on Import.
				if( _showDialogResult == ShowDialogResult.Import )
				{
					return _return;					
				}
				else
				{
					return null;
				}
			}
		}

		#endregion

		private void buttonEinstellungen_Click(object sender, System.EventArgs e)
		{
			OptionForm options = new OptionForm( _datacenter );
			options.ShowDialog( this );

			// A Deallocate result from the options dialog is passed on and this form closes with
			// it. Any other result leaves the form open.
			if(ShowDialogResult.Deallocate == options.ShowDialogResult)
			{
				_showDialogResult = ShowDialogResult.Deallocate;
				this.Close();
			}
		}

		private void buttonAnderesVerzeichnis_Click(object sender, System.EventArgs e)
		{
		    	//Rechtetest
			if( _datacenter.HasRightImport == false )
			{
				MessageBox.Show(String.Format(global::DataExchange.Properties.Resources.NoRightsMessage, global::DataExchange.Properties.Resources.RightDataImport, "").Replace("\\n", "\n"),"",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "Wählen Sie einen Import Ordner aus.";
			folderBrowserDialog.ShowNewFolderButton = false;
			folderBrowserDialog.SelectedPath = _datacenter.Options.ImportFolder;
			if( folderBrowserDialog.ShowDialog() == DialogResult.OK )
			{
				try
				{
					gridImport.MoveFirst();
				}
				catch
				{
				}
				// Same rule as in linkLabelImportFolder_LinkClicked: the folder is stored only if
				// Refresh returns true.
				buttonImport.Enabled = _importCollection.Refresh( folderBrowserDialog.SelectedPath );
				if( buttonImport.Enabled )
				{
					_datacenter.Options.ImportFolder = folderBrowserDialog.SelectedPath;
				}
				try
				{
					gridImport.Refetch();
				}
				catch
				{
				}
			}			
		}

		private void gridHistory_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			GridEXCell Cellvalue;
			// A history row with an empty ImportDate gets image 1 in its Hint cell. Rows with a
			// date keep their default image.
			Cellvalue = e.Row.Cells["ImportDate"];
			
			if (Cellvalue != null)
			    if (String.IsNullOrEmpty(Cellvalue.Value.ToString()))
			    {
				    e.Row.Cells["Hint"].ImageIndex = 1;
			    }
		}

		private void buttonExportDurchfuhren_Click(object sender, System.EventArgs e)
		{
				// The export right is checked for both branches. A re-import therefore needs both
				// the export and the import right: with import only, the first check already
				// returns.
				if( _datacenter.HasRightExport == false )
				{
					MessageBox.Show(String.Format(global::DataExchange.Properties.Resources.NoRightsMessage, global::DataExchange.Properties.Resources.RightDataExport, "").Replace("\\n", "\n"),"",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				//Block gilt für Import sowie ExportNeu 			
			    XmlNode node = gridHistory.GetRow().Cells["Data"].Value as XmlNode; 
			
                // The flag comes from the last accepted history selection and decides between
                // export and import.
                if (_ExportDurchfuhren == true) //Export2005
                {
			    // _return and the ReExport result are set before the datacenter is asked. If
			    // ReExport() returns false, the form stays open with both values already changed.
			    _return = _historyCollection.CreateExportsDocument( node );
                _showDialogResult = ShowDialogResult.ReExport;
			
				if(_datacenter.ReExport())
				{
					this.Close();
				}
			
                }
                else
                {
				if( _datacenter.HasRightImport == false )
				{
					MessageBox.Show(String.Format(global::DataExchange.Properties.Resources.NoRightsMessage, global::DataExchange.Properties.Resources.RightDataImport, "").Replace("\\n", "\n"),"",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
			    _return = _historyCollection.CreateImportsDocument( node );
                _showDialogResult = ShowDialogResult.ReImport;
			
				// As with the export branch, the form closes only when ReImport() returns true.
				// Otherwise the ReImport result and document remain set while the dialog stays
				// open.
				if(_datacenter.ReImport())
				{
					this.Close();
				}
			    }
		}

		private void gridHistory_SelectionChanged(object sender, System.EventArgs e)
		{
		    try
		    {
			    // A selection counts only when the row has a non-empty CurrentNumber. Any other
			    // row leaves the button text, the flag and the enabled state from the previous
			    // selection unchanged. Any exception in this handler is ignored.
			    if (!(gridHistory.CurrentRow == null))
			    {
				    GridEXCell Cellvalue = gridHistory.CurrentRow.Cells["CurrentNumber"];
				
				    if (!(Cellvalue == null) && !(Cellvalue.Value == null) && !string.IsNullOrEmpty(Cellvalue.Value.ToString()))
				    {

					    Cellvalue = gridHistory.CurrentRow.Cells["ImportDate"];
					
					    if (!(Cellvalue == null))
					    {
						    // An empty ImportDate marks an export entry (export text, flag true).
						    // A filled one marks an import entry (import text, flag false).
						    if (string.IsNullOrEmpty(Cellvalue.Value.ToString()))
						    {
							    buttonExportDurchfuhren.Text = global::DataExchange.Properties.Resources.textExportDurchfuhren; //ExportNeu
							    _ExportDurchfuhren = true;
						    }
						    else
						    {
							    buttonExportDurchfuhren.Text = global::DataExchange.Properties.Resources.textImportDurchfuhren; //Import
							    _ExportDurchfuhren = false;
						    }
						
						    buttonExportDurchfuhren.Enabled = true;
					    }						
				    }					   			
			    }
		    }
		    catch
		    {
		    }
		}
	}
}
