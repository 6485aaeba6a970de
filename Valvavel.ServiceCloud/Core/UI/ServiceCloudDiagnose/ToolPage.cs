/*
 * Shows whether the business platform is set to a mock and lets the user switch it. The
 * constructor builds the controls and then calls DetermineMockState, which loads the core fragment
 * XML, reads the type attribute of the IBusinessPlatform component, and stores the result in
 * fields that the button handlers read later. The toggle button rewrites the fragment file as
 * text, and the two Open buttons launch notepad on either file. Reload reaches the live platform
 * object through reflection via GetBusinessPlatform and calls its reload method. The state fields
 * are filled once at construction and are not refreshed after a toggle, so the page reflects the
 * file as it was when the page was created.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using Tallatix.Common.Exceptions;


namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
	/// <summary>
	/// Diagnostics page that shows and switches the Atlantik mock. It reads the core fragment file
	/// to find which type implements IBusinessPlatform, and switches that type by rewriting the
	/// file's text. A switch takes effect only after the application restarts.
	/// </summary>
	public class ToolPage: UserControl, IToolView
	{
		#region Private fields 
        
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Loaded once in DetermineMockState and only queried after that. The toggle writes the
        /// file without going through this document, so after a toggle it holds the old contents.
        /// </summary>
        private readonly XmlDocument _docCoreFragments = new XmlDocument();
        /// <summary>
        /// Taken from ServiceCloudKernel.FragmentFileCoreFullPath in DetermineMockState, which the
        /// constructor calls, so it is set before any button can be clicked.
        /// </summary>
        private string _fragmentsFile;
        /// <summary>
        /// True only when the type name that was read contains "Mock". Every failure path leaves it
        /// false.
        /// </summary>
        private bool _isMockActive;
        /// <summary>
        /// Holds the raw text of the type attribute, or stays null when no type attribute was
        /// found.
        /// </summary>
        private string _typeImplementingIBusinessPlatform;
        /// <summary>
        /// Set before any early exit in DetermineMockState, so the mock data Open button works even
        /// when the fragment file is missing or broken.
        /// </summary>
        private string _mockDataFile;

        /// <summary>
        /// Captured once at construction and used to format the strings shown on this page.
        /// </summary>
        private readonly CultureInfo _ci = CultureInfo.CurrentCulture;

	    /// <summary>
	    /// Holds listener registrations made through the IToolView methods.
	    /// </summary>
	    private readonly ChangeRequestEvents _changeRequestedEvents;

        #endregion

        private IContainer components;
        private GroupBox gBAtlantikMock;
        private TextBox tBTypeImplIBusinessPlatform; 
        private TextBox tBCoreFrgFile;
        private Label lblFrgFile;
        private Label lblMockState;
        private Label lblIBpType;
        private Button btnChangeMockState;
        private Label lblMockRestartInfo;
        private Button btnOpenFrgFile;
        private RichTextBox rTMockInfo;
        private TextBox tbMockDataFile;
        private Label lblMockData;
        private Button btnOpenMockDataXml;
        private Button btnReloadDataFromXml;
        private GroupBox gbBackgroundInfo;

        /// <summary>
        /// The type attribute node of the IBusinessPlatform component, or null if the component has
        /// none. This page only reads its text.
        /// </summary>
        private XmlNode NodeImplIBusinessPlatform { get; set; }
        
        public ToolPage()
		{
			InitializeComponent();
		    // Must exist before RegisterListener or UnregisterListener is called, because both
		    // forward to it without a null check.
		    _changeRequestedEvents = new ChangeRequestEvents(this);

            // Delay is in milliseconds.
            _toolTip.InitialDelay = 50;

            // Show some texts
            rTMockInfo.Text = string.Format(_ci, "If Atlantik Mock is active the Atlantik Webservice are not used. "
                + "Data is instead drawn from the MockData xml file. "
                + "\nEdit the xml file to get the data you need, e.g. set AvailableFrom to the date you want the service to be available from."
                + "\nChanging the mock state requires the application to be restarted "
                + "\n"
                + "For more details see http://intranet.example/bereiche/pe/teams/GlobaleThemen/Blog/Lists/Beitraege/Post.aspx?ID=199");

           
            // Must run after InitializeComponent because it writes to the designer-created
            // controls.
            DetermineMockState();
		}

		/// <summary>
        /// Get state of mock and write it to fields
        /// </summary>
        private void DetermineMockState()
        {
            _fragmentsFile = ServiceCloudKernel.FragmentFileCoreFullPath;
            // The mock data file is looked up next to the executing assembly, not next to the
            // fragment file.
            _mockDataFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), MockData.MockDataXmlFileName);
            tbMockDataFile.Text = _mockDataFile;
            // Each early exit leaves the mock-state fields unset, so _isMockActive stays false and
            // Reload reports that there is nothing to reload.
            if (!File.Exists(_fragmentsFile))
            {
                lblMockState.Text = string.Format(_ci, "MockState: unknown");
                tBTypeImplIBusinessPlatform.Text = string.Format(_ci, "unknown  - Fragmentsfile does not exist");
                return;
            }

            tBCoreFrgFile.Text = _fragmentsFile;

            // Load failures of any kind, IO errors included, produce the same invalid-xml message.
            try
            {
                _docCoreFragments.Load(_fragmentsFile);
            }
            catch (Exception )
            {
                lblMockState.Text = string.Format(_ci, "MockState: unknown");
                tBTypeImplIBusinessPlatform.Text = string.Format(_ci, "unknown  - Fragmentsfile contains invalid xml");
                return;
            }

            // SelectSingleNode returns the first Component whose name attribute equals the full
            // interface name. If several match, only the first is used.
            var componentNode = _docCoreFragments.SelectSingleNode("/FragmentDescription/ContainedComponents/Component[@name='Valvavel.ServiceCloud.Core.IBusinessPlatform']");
            // Checks that the component element exists before querying its type attribute. This
            // lets a missing component get its own message.
            if (componentNode == null|| string.IsNullOrEmpty(componentNode.OuterXml))
            {
                lblMockState.Text = string.Format(_ci, "MockState: unknown");
                tBTypeImplIBusinessPlatform.Text = string.Format(_ci, "unknown  - Fragmentsfile does not contain a Component for IBusinessPlatform ");
                return;
            }

            // For an attribute node, InnerXml is the attribute's value text, which is the
            // implementing type name.
            NodeImplIBusinessPlatform = _docCoreFragments.SelectSingleNode("(/FragmentDescription/ContainedComponents/Component[@name='Valvavel.ServiceCloud.Core.IBusinessPlatform'])/@type");
            // A component without a type attribute exits here and leaves the state label and the
            // toggle button text at their designer values.
            if (NodeImplIBusinessPlatform == null)
                return;

            _typeImplementingIBusinessPlatform = NodeImplIBusinessPlatform.InnerXml;
            tBTypeImplIBusinessPlatform.Text = _typeImplementingIBusinessPlatform;
            btnChangeMockState.Enabled = true;
            // Any type name containing "Mock" counts as the mock being active, wherever the
            // substring appears.
            if (_typeImplementingIBusinessPlatform.Contains("Mock"))
            {
                lblMockState.Text = string.Format(_ci, "MockState: Active");
                btnChangeMockState.Text = string.Format(_ci, "Disable Mock (restart required)");
                _isMockActive = true;
                btnReloadDataFromXml.Enabled = true;
            }
            else
            {
                lblMockState.Text = string.Format(_ci, "MockState: Inactive");
                btnChangeMockState.Text = string.Format(_ci, "Enable Mock (restart required)");
                _isMockActive = false;
                btnReloadDataFromXml.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles by replacing the type attribute prefix and then writing the whole file back.
        /// Nothing is re-read, so a second press flips the file back to its previous state.
        /// </summary>
        void BtnChangeMockStateClick(object sender, EventArgs e)
        {
            // If the file disappeared after construction, the click does nothing and shows no
            // message.
            if (!File.Exists(_fragmentsFile)) return;

            // Edited as plain text rather than through _docCoreFragments, so only the matched
            // prefix changes. _isMockActive and the state labels keep the values read at
            // construction.
            var fileContent = File.ReadAllText(_fragmentsFile);
            var newFileContent = string.Empty;
            if (fileContent.Contains("type=\"Valvavel.ServiceCloud.Core.BusinessPlatformMock"))
            {
                // Every occurrence in the file is replaced. For example,
                // type="Valvavel.ServiceCloud.Core.BusinessPlatformMock, X" becomes
                // type="Valvavel.ServiceCloud.Core.BusinessPlatform, X".
                newFileContent = fileContent.Replace("type=\"Valvavel.ServiceCloud.Core.BusinessPlatformMock", "type=\"Valvavel.ServiceCloud.Core.BusinessPlatform");
                lblMockRestartInfo.Text = string.Format(_ci, "restart required to disable mock");
            }
            else
            {
                // "BusinessPlatform" is a prefix of "BusinessPlatformMock", so this branch must
                // only run when the mock is inactive. Otherwise the type name would gain a second
                // "Mock".
                newFileContent = fileContent.Replace("type=\"Valvavel.ServiceCloud.Core.BusinessPlatform", "type=\"Valvavel.ServiceCloud.Core.BusinessPlatformMock");
                lblMockRestartInfo.Text = string.Format(_ci, "restart required to enable mock");
            }
            
            // The write still happens when no replacement matched, and in that case the content is
            // unchanged.
            File.WriteAllText(_fragmentsFile, newFileContent);

            MessageBoxes.ShowOkMessageBox("Restart required!");
        }

        void BtnOpenFrgFileClick(object sender, EventArgs e)
        {
            OpenFile(_fragmentsFile);
        }

        void BtnOpenMockDataXmlClick(object sender, EventArgs e)
        {
            OpenFile(_mockDataFile);
        }

        /// <summary>
        /// Shared by both Open buttons. It checks the target file first, then the editor in the
        /// Windows folder, and reports each problem in a message box instead of throwing.
        /// </summary>
        private static void OpenFile(string file)
        {
            if (!File.Exists(file))
            {
                MessageBoxes.ShowOkMessageBox(string.Format("File {0} does not exist", file));
                return;
            }

            // Resolved from the Windows directory, so C:\Windows gives C:\Windows\notepad.exe.
            var editorPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows), "notepad.exe");
            if (!File.Exists(editorPath))
            {
                MessageBoxes.ShowOkMessageBox(
                    string.Format(" {0} does not exist. You have to use your preferred editor to display {1}", editorPath, file));
                return;
            }

            try
            {
                // The file path is passed unchanged as the editor's argument. Start failures are
                // shown to the user rather than propagated.
                var process = new Process {StartInfo = new ProcessStartInfo {FileName = editorPath, Arguments = file}};
                process.Start();
            }
            catch (Exception exception)
            {
                var message = string.Format(" Exception: {0} {1}", exception.GetType(), exception.Message);
                MessageBoxes.ShowOkMessageBox(message);
            }
        }

        /// <summary>
        /// Calls the reload method on the platform object the kernel currently holds. Every error
        /// ends in a message box.
        /// </summary>
        void BtnReloadDataFromXmlClick(object sender, EventArgs e)
        {
            // Decided from the state read at construction, not the current file contents.
            if (!_isMockActive)
            {
                MessageBoxes.ShowOkMessageBox(string.Format(_ci,"Mock isn't active, nothing to reload."));
                return;
            }

            string className;
            object businessPlatformObject;

            try
            {
                // Returns the runtime type of the platform instance, so the method lookup runs on
                // the concrete class and not on the interface.
                var type = GetBusinessPlatform(out businessPlatformObject, out className);
                // Searches both instance and static methods of any visibility. Invoke is given no
                // arguments, so the method must take no parameters. For a static method the target
                // is ignored.
                var method = type.GetMethod("ReloadDataFormXmlFile", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null)
                    throw new UserException(string.Format(CultureInfo.InvariantCulture, "The method {0} from type IBusinessPlatform does not exist.", "ReloadDataFormXmlFile"));
                method.Invoke(businessPlatformObject, new object[] { });
            }
            catch (Exception exception)
            {
                // Exceptions thrown inside the invoked method arrive wrapped in
                // TargetInvocationException, so that wrapper type and its message are what get
                // shown.
                var message = string.Format("Reloading failed. {0} {1}", exception.GetType(), exception.Message);
                MessageBoxes.ShowOkMessageBox(message);
            }
        }

        /// <summary>
        /// Loads the interfaces assembly from the application startup folder, finds the kernel
        /// class, reads its static BusinessPlatform property and returns the runtime type of that
        /// value. className reports the kernel class name, not the platform class name. Throws
        /// UserException when the kernel class cannot be found in the assembly.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#")]
        public static Type GetBusinessPlatform(out object businessplatform, out string className)
        {
            var assemblyFile = "Valvavel.ServiceCloud.Core.Interfaces.dll";
            assemblyFile = Path.Combine(Application.StartupPath, assemblyFile);
            className = "Valvavel.ServiceCloud.Core.ServiceCloudKernel";
            // LoadFrom returns the already loaded assembly when this path was loaded before, so
            // the value read is the live instance.
            var assembly = Assembly.LoadFrom(assemblyFile);
            var type = assembly.GetType(className);
            if (type == null)
                throw new UserException(string.Format("Could not load class {0}.", className));
            var propertyInfo = type.GetProperty("BusinessPlatform");
            // A null target and an empty index array read the property as static and non-indexed.
            businessplatform = propertyInfo.GetValue(null, new object[]{});
            return businessplatform.GetType();
        }


        #region IToolView implementation

        public object Data { get; set; }

        /// <summary>
        /// Forwards to the shared ChangeRequestEvents instance, keyed by property name.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "By purpose")]
		public void RegisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler)
		{
		    _changeRequestedEvents.RegisterListener(propertyName, handler);
		}

		/// <summary>
		/// Mirrors RegisterListener. Pass the same property name and handler that were used at
		/// registration.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "By purpose")]
        public void UnregisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler)
        {
            _changeRequestedEvents.UnRegisterListener(propertyName, handler);
        }

        #endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // The designer code here never assigns components, so it remains null and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            gBAtlantikMock = new GroupBox();
            gbBackgroundInfo = new GroupBox();
            tbMockDataFile = new TextBox();
            rTMockInfo = new RichTextBox();
            btnReloadDataFromXml = new Button();
            lblFrgFile = new Label();
            btnOpenMockDataXml = new Button();
            tBCoreFrgFile = new TextBox();
            tBTypeImplIBusinessPlatform = new TextBox();
            lblIBpType = new Label();
            lblMockData = new Label();
            btnOpenFrgFile = new Button();
            lblMockRestartInfo = new Label();
            btnChangeMockState = new Button();
            lblMockState = new Label();
            gBAtlantikMock.SuspendLayout();
            gbBackgroundInfo.SuspendLayout();
            SuspendLayout();
            // 
            // gBAtlantikMock
            // 
            gBAtlantikMock.Controls.Add(gbBackgroundInfo);
            gBAtlantikMock.Controls.Add(lblMockRestartInfo);
            gBAtlantikMock.Controls.Add(btnChangeMockState);
            gBAtlantikMock.Controls.Add(lblMockState);
            gBAtlantikMock.Location = new Point(3, 30);
            gBAtlantikMock.Name = "gBAtlantikMock";
            gBAtlantikMock.Size = new Size(870, 352);
            gBAtlantikMock.TabIndex = 1;
            gBAtlantikMock.TabStop = false;
            gBAtlantikMock.Text = "Atlantik Mock";
            // 
            // gbBackgroundInfo
            // 
            gbBackgroundInfo.Controls.Add(tbMockDataFile);
            gbBackgroundInfo.Controls.Add(rTMockInfo);
            gbBackgroundInfo.Controls.Add(btnReloadDataFromXml);
            gbBackgroundInfo.Controls.Add(lblFrgFile);
            gbBackgroundInfo.Controls.Add(btnOpenMockDataXml);
            gbBackgroundInfo.Controls.Add(tBCoreFrgFile);
            gbBackgroundInfo.Controls.Add(tBTypeImplIBusinessPlatform);
            gbBackgroundInfo.Controls.Add(lblIBpType);
            gbBackgroundInfo.Controls.Add(lblMockData);
            gbBackgroundInfo.Controls.Add(btnOpenFrgFile);
            gbBackgroundInfo.Location = new Point(6, 81);
            gbBackgroundInfo.Name = "gbBackgroundInfo";
            gbBackgroundInfo.Size = new Size(846, 265);
            gbBackgroundInfo.TabIndex = 14;
            gbBackgroundInfo.TabStop = false;
            gbBackgroundInfo.Text = "Some background info";
            // 
            // tbMockDataFile
            // 
            tbMockDataFile.Location = new Point(6, 122);
            tbMockDataFile.Name = "tbMockDataFile";
            tbMockDataFile.ReadOnly = true;
            tbMockDataFile.Size = new Size(543, 20);
            tbMockDataFile.TabIndex = 9;
            // 
            // rTMockInfo
            // 
            rTMockInfo.BorderStyle = BorderStyle.None;
            rTMockInfo.Location = new Point(9, 29);
            rTMockInfo.Name = "rTMockInfo";
            rTMockInfo.ReadOnly = true;
            rTMockInfo.ScrollBars = RichTextBoxScrollBars.None;
            rTMockInfo.Size = new Size(831, 52);
            rTMockInfo.TabIndex = 10;
            rTMockInfo.Text = "";
            // 
            // btnReloadDataFromXml
            // 
            btnReloadDataFromXml.Location = new Point(640, 118);
            btnReloadDataFromXml.Name = "btnReloadDataFromXml";
            btnReloadDataFromXml.Size = new Size(75, 23);
            btnReloadDataFromXml.TabIndex = 12;
            btnReloadDataFromXml.Text = "Reload";
            btnReloadDataFromXml.UseVisualStyleBackColor = true;
            btnReloadDataFromXml.Click += BtnReloadDataFromXmlClick;
            // 
            // lblFrgFile
            // 
            lblFrgFile.AutoSize = true;
            lblFrgFile.Location = new Point(3, 214);
            lblFrgFile.Name = "lblFrgFile";
            lblFrgFile.Size = new Size(158, 13);
            lblFrgFile.TabIndex = 1;
            lblFrgFile.Text = "ServiceCloud.Core FragmentFile";
            // 
            // btnOpenMockDataXml
            // 
            btnOpenMockDataXml.Location = new Point(558, 118);
            btnOpenMockDataXml.Name = "btnOpenMockDataXml";
            btnOpenMockDataXml.Size = new Size(75, 23);
            btnOpenMockDataXml.TabIndex = 11;
            btnOpenMockDataXml.Text = "Open";
            btnOpenMockDataXml.UseVisualStyleBackColor = true;
            btnOpenMockDataXml.Click += BtnOpenMockDataXmlClick;
            // 
            // tBCoreFrgFile
            // 
            tBCoreFrgFile.Location = new Point(6, 230);
            tBCoreFrgFile.Name = "tBCoreFrgFile";
            tBCoreFrgFile.ReadOnly = true;
            tBCoreFrgFile.Size = new Size(546, 20);
            tBCoreFrgFile.TabIndex = 2;
            // 
            // tBTypeImplIBusinessPlatform
            // 
            tBTypeImplIBusinessPlatform.Location = new Point(3, 172);
            tBTypeImplIBusinessPlatform.Name = "tBTypeImplIBusinessPlatform";
            tBTypeImplIBusinessPlatform.ReadOnly = true;
            tBTypeImplIBusinessPlatform.Size = new Size(546, 20);
            tBTypeImplIBusinessPlatform.TabIndex = 3;
            // 
            // lblIBpType
            // 
            lblIBpType.AutoSize = true;
            lblIBpType.Location = new Point(6, 156);
            lblIBpType.Name = "lblIBpType";
            lblIBpType.Size = new Size(181, 13);
            lblIBpType.TabIndex = 4;
            lblIBpType.Text = "Type implementing IBusinessPlatform";
            // 
            // lblMockData
            // 
            lblMockData.AutoSize = true;
            lblMockData.Location = new Point(6, 106);
            lblMockData.Name = "lblMockData";
            lblMockData.Size = new Size(57, 13);
            lblMockData.TabIndex = 8;
            lblMockData.Text = "MockData";
            // 
            // btnOpenFrgFile
            // 
            btnOpenFrgFile.Location = new Point(558, 230);
            btnOpenFrgFile.Name = "btnOpenFrgFile";
            btnOpenFrgFile.Size = new Size(75, 23);
            btnOpenFrgFile.TabIndex = 7;
            btnOpenFrgFile.Text = "Open";
            btnOpenFrgFile.UseVisualStyleBackColor = true;
            btnOpenFrgFile.Click += BtnOpenFrgFileClick;
            // 
            // lblMockRestartInfo
            // 
            lblMockRestartInfo.AutoSize = true;
            lblMockRestartInfo.Location = new Point(361, 30);
            lblMockRestartInfo.Name = "lblMockRestartInfo";
            lblMockRestartInfo.Size = new Size(60, 13);
            lblMockRestartInfo.TabIndex = 6;
            lblMockRestartInfo.Text = "restart app!";
            // 
            // btnChangeMockState
            // 
            btnChangeMockState.Location = new Point(186, 25);
            btnChangeMockState.Name = "btnChangeMockState";
            btnChangeMockState.Size = new Size(169, 23);
            btnChangeMockState.TabIndex = 5;
            btnChangeMockState.Text = "Enable/Disable Mock";
            btnChangeMockState.UseVisualStyleBackColor = true;
            btnChangeMockState.Click += BtnChangeMockStateClick;
            // 
            // lblMockState
            // 
            lblMockState.AutoSize = true;
            lblMockState.Location = new Point(12, 32);
            lblMockState.Name = "lblMockState";
            lblMockState.Size = new Size(108, 13);
            lblMockState.TabIndex = 0;
            lblMockState.Text = "MockState: (in)active";
            // 
            // ToolPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gBAtlantikMock);
            Name = "ToolPage";
            Size = new Size(891, 402);
            gBAtlantikMock.ResumeLayout(false);
            gBAtlantikMock.PerformLayout();
            gbBackgroundInfo.ResumeLayout(false);
            gbBackgroundInfo.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
