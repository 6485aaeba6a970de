/*
 * Warns that no internet connection is available and offers two links: one tries to open a
 * connection through Environment.OpenInternetConnection and reports the outcome in a status label,
 * the other opens a configuration dialog for this window. The status label stays hidden until the
 * first connect attempt. InitializeComponent loads layout and texts from the form's resources and
 * wires both link handlers. The Cancel button closes the dialog with DialogResult.Cancel and is
 * also the form's CancelButton, so Escape does the same.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Valvavel.ServiceCloud.Core.UI.Resources;

namespace Valvavel.ServiceCloud.Core.UI {
    /// <summary>
    /// A dialog that warns about a missing internet connection.
    /// </summary>
    public class OfflineDialog : Form {
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="serviceName">The name of the web service the internet connection is checked for</param>
        public OfflineDialog(string serviceName) {
    
            // InitializeComponent has to run first, because it creates the controls that the next
            // lines change.
            InitializeComponent();
            // Stays hidden until the connect link is used, so the dialog first shows only the
            // warning texts.
            _labelConnectionState.Visible = false;
            
            _serviceName = serviceName;
            
            ShowIcon = false;
        }
        /// <summary>
        /// Evaluates clicking the connect to internet link.
        /// </summary>
        private void _linkConnectToInternet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The attempt message and the wait cursor are set before the call, so they are in
            // place while the connection is being opened.
            _labelConnectionState.Text = Messages.TryToConnectToInternet;
            _labelConnectionState.Visible = true;
            //Wait cursor while the connection is being opened.
            Cursor.Current = Cursors.WaitCursor;

            var state = Environment.OpenInternetConnection();

            // Offline and Online each get their own message, and any other OnlineState value is
            // reported as a failed check.
            switch (state) {
                case OnlineState.Offline:
                    _labelConnectionState.Text = Messages.NoInternetConnection;
                    break;
                case OnlineState.Online:
                    _labelConnectionState.Text = Messages.InternetConnectionSuccessful;
                    break;
                default:
                    _labelConnectionState.Text = Messages.InternetConnectionCheckFailed;
                    break;
            }
        }

        /// <summary>
        /// Evaluates clicking the show internet options link.
        /// </summary>
        private void _linkShowInternetOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Passes this form's window handle to the configuration dialog.
            Environment.ShowConfigurationDialog(Handle);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and base.Dispose then releases the form and its child controls.
            if (disposing && (_components != null)) {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Desinger generated code

        /// <summary>
        /// Required by designer
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineDialog));
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            _linkConnectToInternet = new System.Windows.Forms.LinkLabel();
            _linkShowInternetOptions = new System.Windows.Forms.LinkLabel();
            _buttonCancel = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            _panelHeader = new System.Windows.Forms.Panel();
            label4 = new System.Windows.Forms.Label();
            _labelConnectionState = new System.Windows.Forms.Label();
            _panelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // _linkConnectToInternet
            // 
            resources.ApplyResources(_linkConnectToInternet, "_linkConnectToInternet");
            _linkConnectToInternet.Name = "_linkConnectToInternet";
            _linkConnectToInternet.TabStop = true;
            _linkConnectToInternet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_linkConnectToInternet_LinkClicked);
            // 
            // _linkShowInternetOptions
            // 
            resources.ApplyResources(_linkShowInternetOptions, "_linkShowInternetOptions");
            _linkShowInternetOptions.Name = "_linkShowInternetOptions";
            _linkShowInternetOptions.TabStop = true;
            _linkShowInternetOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_linkShowInternetOptions_LinkClicked);
            // 
            // _buttonCancel
            // 
            resources.ApplyResources(_buttonCancel, "_buttonCancel");
            _buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _buttonCancel.Name = "_buttonCancel";
            _buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // _panelHeader
            // 
            _panelHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
            _panelHeader.Controls.Add(label4);
            resources.ApplyResources(_panelHeader, "_panelHeader");
            _panelHeader.Name = "_panelHeader";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // _labelConnectionState
            // 
            resources.ApplyResources(_labelConnectionState, "_labelConnectionState");
            _labelConnectionState.Name = "_labelConnectionState";
            // 
            // OfflineDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = _buttonCancel;
            Controls.Add(_labelConnectionState);
            Controls.Add(_panelHeader);
            Controls.Add(label3);
            Controls.Add(_buttonCancel);
            Controls.Add(_linkShowInternetOptions);
            Controls.Add(_linkConnectToInternet);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "OfflineDialog";
            _panelHeader.ResumeLayout(false);
            _panelHeader.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "will be used later")]
        private string _serviceName;

        #endregion

        private IContainer _components = null;
        private Label label1;
        private Label label2;
        private LinkLabel _linkConnectToInternet;
        private LinkLabel _linkShowInternetOptions;
        private Button _buttonCancel;
        private Label label3;
        private Panel _panelHeader;
        private Label label4;
        private Label _labelConnectionState;
    }
}
