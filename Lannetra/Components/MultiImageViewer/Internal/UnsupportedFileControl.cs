/*
 * Fills the viewer area when a file cannot be displayed, explains why and, when Windows knows a
 * suitable program, offers a button that opens the file in it. At construction the file's
 * extension is looked up in the file associations. Blocked executable types, unknown extensions or
 * any lookup failure hide the button; otherwise the associated program's name, icon and file-type
 * description fill the label and button. Clicking checks that the file exists, optionally marks it
 * read-only, starts it and reports the outcome through ExternalProgramStarted. A two-second timer
 * clears the pressed flag, so repeat clicks in that window start nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Timers;
using Lannetra.Components.MultiImageViewer.FileAssociation;
using FileAttributes = System.IO.FileAttributes;
using Lannetra.Components.MultiImageViewer.Properties;
namespace Lannetra.Components.MultiImageViewer.Internal
{
    /// <summary>
    /// user control shown in the main image-viewer control cotanct-panel area if a unsupported file is opened.
    /// offers possibility to open the file in an external program
    /// </summary>
    public class UnsupportedFileControl : UserControl
    {
        #region Fields

        private readonly string _path;
        private string _fileType;
        private Image _programIcon;
        /// <summary>
        /// Set when a start is attempted and cleared by the timer. While it is true, further clicks
        /// on an existing file start nothing.
        /// </summary>
        private bool _openButtonPressedFlag;
        /// <summary>
        /// Description taken from the open command's executable, or empty when none is found. It is
        /// passed on in every ExternalProgramStarted event.
        /// </summary>
        private string _programName;
        private System.ComponentModel.IContainer components;
        private Label _lblUnsupportedMessage;
        private Button _btnOpenInExternalApp;
        private TableLayoutPanel _tableLayoutPanel;

        #endregion

        /// <summary>
        /// specifies if the file should be opened readonly if opened in an external program
        /// </summary>
        public bool ReadOnlyFlagForUnsuportedFile
        {
            // The backing field defaults to true, so files are marked read-only before being
            // opened unless a caller turns this off.
            get
            {
                return _readOnlyFlagForUnsuportedFile;
            }
            set
            {
                _readOnlyFlagForUnsuportedFile = value;
            }
        }

        /// <summary>
        /// event if an external program is started
        /// </summary>
        public event EventHandler<ExternalProgramStartedEventArgs> ExternalProgramStarted;

        /// <summary>
        /// Extensions that never get the open button. They are matched case-insensitively, so
        /// ".EXE" is blocked the same as ".exe".
        /// </summary>
        private readonly string[] _forbiddenTypes = { ".bat", ".bin", ".cmd", ".com", ".cpl", ".dll", ".exe", ".inf"
                                                      , ".msc", ".msp", ".pif", ".reg", ".scr" };

        /// <summary>
        /// Without a SynchronizingObject, Elapsed runs on a thread-pool thread. OnTimedEvent only
        /// resets the flag and stops the timer.
        /// </summary>
        private readonly System.Timers.Timer _aTimer = new System.Timers.Timer();
        private bool _readOnlyFlagForUnsuportedFile = true;

        /// <summary>
        /// constructor for this control. this control is used for displaying a unsupported file
        /// </summary>
        /// <param name="path">to the file which cannot be opened in the viewer control</param>
        public UnsupportedFileControl(string path)
        {
            InitializeComponent();
            _aTimer.Elapsed += OnTimedEvent;
            // At 2000 ms, a click within two seconds of the last start is ignored. The timer stops
            // itself on its first tick.
            _aTimer.Interval = 2000;
            _path = path;
            // Runs after InitializeComponent because it writes to the label and button created
            // there.
            InitializeUnsopprtedFileControl();
        }

        void _btnOpenInExternalApp_Click(object sender, EventArgs e)
        {
            // The existence check comes before the pressed-flag check, so a missing file is
            // reported on every click, both as a failed event and as a message box.
            if(!File.Exists(_path))
            {
                HandleExternalProgramStartedEvent(false, "File not found at path : " + _path,-1);
                MessageBox.Show(Resources.FileNotFoundError, Resources.PdfError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!_openButtonPressedFlag)
            {
                _openButtonPressedFlag = true;
                _aTimer.Start();
                if(ReadOnlyFlagForUnsuportedFile)
                {
                    // Applied before the process starts, so the attribute is already set when the
                    // program opens the file.
                    File.SetAttributes(_path, FileAttributes.ReadOnly);
                }
                ProcessStartInfo psi = new ProcessStartInfo { FileName = _path };
                try
                {
                    Process process = Process.Start(psi);
                    // Process.Start can return null when no new process is started. That case is
                    // reported as a failure with reason "Unknown".
                    if (process != null)
                    {
                        HandleExternalProgramStartedEvent(true, null, process.Id);
                    }
                    else
                    {
                        HandleExternalProgramStartedEvent(false, "Unknown", -1);
                    }
                }
                catch (Exception ex)
                {
                    // Start failures are reported through the event instead of being thrown to the
                    // caller.
                    HandleExternalProgramStartedEvent(false, ex.Message, -1);
                }
            }
        }

        private void HandleExternalProgramStartedEvent(bool success, string reason, int processId)
        {
            // Every outcome carries the program name and the file path. processId is -1 for all
            // failures.
            ExternalProgramStartedEventArgs exArgs = new ExternalProgramStartedEventArgs
            {
                Success = success,
                ProgramName = _programName,
                PathToFile = _path,
                ProcessId = processId,
                Reason = reason
            };

            if (ExternalProgramStarted != null)
            {
                ExternalProgramStarted(this, exArgs);
            }
        }

        private void OnTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            _openButtonPressedFlag = false;
            _aTimer.Stop();
        }

        private void InitializeUnsopprtedFileControl()
        {
            string extension = Path.GetExtension(_path);
            FileAssociationInfo fileAssiatioInfo = new FileAssociationInfo(extension);

            // Blocked extensions are rejected even when they have an association, before any
            // program lookup happens.
            if (_forbiddenTypes.Contains(extension, StringComparer.OrdinalIgnoreCase) || !fileAssiatioInfo.Exists)
            {
                SetUnknowFileAssociationState(extension);
            }
            else
            {
                // Any exception while reading the program association falls back to the
                // unknown-association state.
                try
                {
                    ProgramAssociationInfo progAssiatioInfo = new ProgramAssociationInfo(fileAssiatioInfo.ProgID);
                    _fileType = progAssiatioInfo.Description;

                    _programName = GetProgramName(progAssiatioInfo);

                    _btnOpenInExternalApp.Visible = true;
                    GetProgramIcon(progAssiatioInfo, fileAssiatioInfo);

                    // The generic extension message is used only when neither an icon nor a
                    // program name was found. Otherwise the message names the file-type
                    // description.
                    _lblUnsupportedMessage.Text = _programIcon == null && String.IsNullOrEmpty(_programName) ? String.Format(Resources.ExtensionCouldNotBeOpened, extension) : String.Format(Resources.ExtensionCouldNotBeOpenedHere, _fileType);

                    if (_programIcon != null)
                    {
                        _btnOpenInExternalApp.Image = _programIcon;
                        // Button text and image change only when an icon was found. An empty
                        // program name falls back to the ProgId.
                        _btnOpenInExternalApp.Text = String.Format(Resources.InExternalProgramOpen,_programName != String.Empty ? _programName : progAssiatioInfo.ProgId);
                    }
                }
                catch (Exception)
                {
                    SetUnknowFileAssociationState(extension);
                }
            }
        }

        private void SetUnknowFileAssociationState(string extension)
        {
            _lblUnsupportedMessage.Text = String.Format(Resources.ExtensionCouldNotBeOpened, extension);
            _btnOpenInExternalApp.Visible = false;
        }

        private void GetProgramIcon(ProgramAssociationInfo pa, FileAssociationInfo fa)
        {
            // Icon paths using the system32 variable are expanded before the existence check.
            string defaultIconPath = ExtractSystemPath(pa.DefaultIcon.Path);

            if (File.Exists(defaultIconPath))
            {
                Icon associatedIcon = Icon.ExtractAssociatedIcon(defaultIconPath);
                if (associatedIcon != null)
                {
                    _programIcon = new Bitmap(associatedIcon.ToBitmap());
                    return;
                }
            }
            else
            {
                // Cleared only when the icon file is missing. An existing file that yields no icon
                // leaves the field as it was.
                _programIcon = null;
            }
        }

        private string ExtractSystemPath(string path)
        {
            if (path.Contains(@"%SystemRoot%\system32"))
            {
                // For example, "%SystemRoot%\system32\notepad.exe" becomes
                // Environment.SystemDirectory followed by "\notepad.exe". The match is
                // case-sensitive, so other spellings pass through unchanged.
                return path.Replace(@"%SystemRoot%\system32", Environment.SystemDirectory);
            }

            return path;
        }

        private string GetProgramName(ProgramAssociationInfo programAssociationInfo)
        {
            if (programAssociationInfo == null)
            {
                throw new ArgumentNullException("programAssociationInfo");
            }

            // Only verbs named "open", in any letter case, are checked. The first one whose
            // executable exists supplies the description.
            foreach (var verb in programAssociationInfo.Verbs.Where(verb => verb.Name.ToLowerInvariant() == "open"))
            {
                string path = string.Empty;
                try
                {
                    // For a command like "C:\App\app.exe" "%1", this takes the text between the
                    // first and second quote, C:\App\app.exe. Without a second quote, IndexOf
                    // returns -1 and Substring throws, so the catch takes everything up to the
                    // first space instead.
                    path = verb.Command.Substring(1, verb.Command.IndexOf('"', 1) - 1);
                }
                catch(Exception)
                {
                    path = verb.Command.Substring(0, verb.Command.IndexOf(" "));
                }
                
                path = ExtractSystemPath(path);

                if(!String.IsNullOrEmpty(path) && File.Exists(path))
                {
                    // The FileDescription from the executable's version resource serves as the
                    // program name.
                    return FileVersionInfo.GetVersionInfo(path).FileDescription;
                }
            }
            return String.Empty;
        }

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
            this._lblUnsupportedMessage = new System.Windows.Forms.Label();
            this._btnOpenInExternalApp = new System.Windows.Forms.Button();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblUnsupportedMessage
            // 
            this._lblUnsupportedMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._lblUnsupportedMessage.AutoSize = true;
            this._lblUnsupportedMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblUnsupportedMessage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this._lblUnsupportedMessage.Location = new System.Drawing.Point(10, 10);
            this._lblUnsupportedMessage.Margin = new System.Windows.Forms.Padding(0);
            this._lblUnsupportedMessage.Name = "_lblUnsupportedMessage";
            this._lblUnsupportedMessage.Size = new System.Drawing.Size(294, 60);
            this._lblUnsupportedMessage.TabIndex = 0;
            this._lblUnsupportedMessage.Text = "Dateien können nicht angezeigt werden.\r\n\r\n\r\n";
            this._lblUnsupportedMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btnOpenInExternalApp
            // 
            this._btnOpenInExternalApp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnOpenInExternalApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnOpenInExternalApp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnOpenInExternalApp.Location = new System.Drawing.Point(60, 85);
            this._btnOpenInExternalApp.Name = "_btnOpenInExternalApp";
            this._btnOpenInExternalApp.Size = new System.Drawing.Size(176, 60);
            this._btnOpenInExternalApp.TabIndex = 1;
            this._btnOpenInExternalApp.Text = "In andere program öffnen";
            this._btnOpenInExternalApp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnOpenInExternalApp.UseVisualStyleBackColor = true;
            this._btnOpenInExternalApp.Click += new System.EventHandler(this._btnOpenInExternalApp_Click);
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._btnOpenInExternalApp, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._lblUnsupportedMessage, 0, 0);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 2;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(311, 156);
            this._tableLayoutPanel.TabIndex = 2;
            // 
            // UnsupportedFileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "UnsupportedFileControl";
            this.Size = new System.Drawing.Size(311, 156);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
