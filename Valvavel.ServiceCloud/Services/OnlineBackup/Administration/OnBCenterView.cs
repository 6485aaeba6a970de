/*
 * This WinForms user control is exposed to COM and hosts an administration screen with two tabs,
 * one for backups and one for the log, under a header that shows free storage space and the date
 * of the last full backup. The constructor registers the control with a shared data controller,
 * and all data reloads go through that controller. Downloading, deleting, starting the transfer
 * manager and RefreshView(true) first confirm the current user through AdministrationService and
 * show a warning box if the check fails. Actions that depend on a selection run only when the
 * selected tab's caption matches the backups caption. A small presenter class builds the
 * last-full-backup text from a shared data set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.Exceptions;
using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Properties;
using Galralia.Tallatix;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Services.Entities;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Services.Provider;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Services;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration {
	/// <summary>
	/// This class represents the Online-backup administration center.
	/// </summary>
	[ComVisible(true)]
	[Guid("593942A2-B78E-4b66-9C9D-2FA6E623FD67")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IOnBCenterView))]
	[ComSourceInterfaces(typeof(IOnBCenterViewEvents))]
	[ProgId("Valvavel.ServiceCloud.Services.OnlineBackup.Administration.OnBCenterView")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "User-control.")]
	public class OnBCenterView: UserControl, IOnBCenterView, IDisposable {
		#region Private Fields

		/// <summary>
		/// This is a handle to the logger.
		/// </summary>
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// This is a handle to the error detector.
		/// </summary>
		private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;

		/// <summary>
		/// Taken from a lazily created singleton, so every instance of this view shares one
		/// controller and the data it holds.
		/// </summary>
		private readonly OnlineBackupAdmDataController _onlineBackupAdmDataController;

		/// <summary>
		/// The instance handle to the galralia API.
		/// </summary>
		private IAdministration _administrationApi;

		/// <summary>
		/// This flag determines if the object is disposed.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Contains the help file name.
		/// </summary>
		private string _helpFile = string.Empty;

		/// <summary>
		/// This is the presenter of the view.
		/// </summary>
		private OnBCenterViewPresenter _presenter;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PanelControl _panelControlTop;
		private DevExpress.XtraEditors.LabelControl _labelControlLastAction;
		private DevExpress.XtraEditors.LabelControl _labelControlSpace;
		private Tallatix.DevXPress.CustomControls.SimpleTextEdit _simpleTextEditLastAction;
		private Tallatix.DevXPress.CustomControls.SimpleTextEdit _simpleTextEditSpace;
		internal DevExpress.LookAndFeel.DefaultLookAndFeel _defaultLookAndFeel;
		private Tallatix.Common.UI.SimpleTabControl.SimpleTabControl _simpleTabControl;
		private DevExpress.XtraTab.XtraTabPage _xtraTabPageBackups;
		private BackupsView _backupsView;
		private DevExpress.XtraTab.XtraTabPage _xtraTabPageLog;
		private LogView _logView;

		#endregion

		#region Constructor

		/// <summary>
		/// This constructor initializes the window.
		/// </summary>
		public OnBCenterView() {
			// required by Visual Studio Designer
			InitializeComponent();

			// Create an instance of the API
			_administrationApi = AdministrationService.Instance;

			// Create the presenter for the OnBCenterView
			_presenter = new OnBCenterViewPresenter();

			// Let someone controll our data
			_onlineBackupAdmDataController = LazySingleton<OnlineBackupAdmDataController>.Instance;
		    // The controller gets a back-reference to this view only after InitializeComponent, so
		    // the child controls already exist if the controller reaches back into the view.
		    _onlineBackupAdmDataController.OnBCenterView = this;

            _simpleTabControl.SetLook2009();
		}
		#endregion

		/// <summary>
		/// Sets the presenter of the view.
		/// </summary>
		public OnBCenterViewPresenter Presenter {
			// Replaces the presenter created in the constructor. OnLoad calls OnViewReady on
			// whatever presenter is set at that moment, so setting null here makes loading throw.
			set { _presenter = value; }
		}

		/// <summary>
		/// This method is called when an instance of the object is created. It is not intended to be used in the code.
		/// </summary>
		/// <param name="t">MUST BE A TYPE!!</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ComRegisterFunction]
		public static void Register(Type t) {
			// Registration runs when regasm registers the assembly. Failures are logged and
			// rethrown so the registration itself fails rather than leaving a half-registered
			// control.
			try { 
                ActiveXCtrlHelper.RegasmRegisterControl(t); 
			} catch(Exception exception) {
                Logger.Error("Registration of the OnlineBackup.Administration generates expettion: " + exception.Message);
                throw;
			}
		}

		/// <summary>
		/// This method is called when an instance of the object is removed from memory.
		/// It is not intended to be used in the code.
		/// </summary>
		/// <param name="t">MUST BE A TYPE!!</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ComUnregisterFunction]
		public static void Unregister(Type t) {
			// Mirrors Register: a failure is logged and then rethrown so regasm reports it.
			try { 
                ActiveXCtrlHelper.RegasmUnregisterControl(t); 
			} catch(Exception exception) {
                Logger.Error("Unregistration of the OnlineBackup.Administration generates expettion: " + exception.Message);
                throw;
			}
		}

		#region IOnBCenterView Members

		/// <summary>
		/// Property to check if the backup tab is currently displayed.
		/// </summary>
		public bool IsBackupTabSelected {
			get {
				// The check compares the tab caption text, case-insensitively and with the
				// invariant culture. If the caption applied from resources changes, this literal
				// must change with it, or backup actions will be refused on the backups tab.
				return _simpleTabControl.SelectedTabPage != null && string.Compare(_simpleTabControl.SelectedTabPage.Text, "Online-Datensicherungen", true, CultureInfo.InvariantCulture) == 0;
			}
		}

		/// <summary>
		/// Property to check if the log tab is currently displayed.
		/// </summary>
		public bool IsLogTabSelected {
			get {
				// Same caption-based check as IsBackupTabSelected, here for the log page.
				return _simpleTabControl.SelectedTabPage != null && string.Compare(_simpleTabControl.SelectedTabPage.Text, "Logbuch", true, CultureInfo.InvariantCulture) == 0;
			}
		}

        public void UpdateStoreInfo(StoreInfo storeInfo)
        {
            if (storeInfo != null)
            {
                // Free space is BytesTotal minus BytesUsed. For example, a total of 10 GB with 4
                // GB used shows the formatted 6 GB followed by "(von" and the formatted 10 GB. A
                // null storeInfo leaves the previous text in place.
                _simpleTextEditSpace.Text = string.Format("{0} (von {1})", AdministrationUIService.GetSmartSizeText(storeInfo.BytesTotal - storeInfo.BytesUsed), AdministrationUIService.GetSmartSizeText(storeInfo.BytesTotal));
            }
        }

        public void UpdateLastActionInfo()
        {
            // The text comes from the presenter's static method, which reads the shared
            // AdministrationDataSet rather than anything held by this control.
            _simpleTextEditLastAction.Text = OnBCenterViewPresenter.GetDateFullBackupText();
        }

		/// <summary>
		/// Gets or sets the Administration API of the view.
		/// </summary>
		public IAdministration AdministrationApi {
			get { return _administrationApi; }
			set {
				// A null value is ignored, so the getter keeps returning the previous API, which
				// is initially the AdministrationService singleton.
				if (value != null) {
					_administrationApi = value;
				}
			}
		}

		/// <summary>
		/// Use this method to update the datasource.
		/// </summary>
		public void UpdateData() {
            // Forwards the reload to the shared controller; the delete-completed handler below
            // uses this call.
            _onlineBackupAdmDataController.OnUpdateData();
		}

		/// <summary>
		/// Start the Galralia transfer manager to perform online-backup.
		/// </summary>
		public void StartTransferManager() {
			// The user check runs before the cursor changes; if it fails, only the warning is
			// shown and the transfer manager is not started.
			if (!AdministrationService.Instance.CheckCurrentUser()) {
				MessageBox.Show(Resources.OnlineBackupNoMoreAvailableString, Resources.WarningTitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try {
				// The wait cursor is set inside the try so that the finally block resets the
				// cursor even when the start throws. Exceptions are logged and swallowed, so
				// callers get no failure signal.
				Cursor.Current = Cursors.WaitCursor;
				AdministrationApi.StartTransferManager();
			} catch (Exception exception) {
				Logger.Error("Unspecified error during start Transfer Manager. Info: " + exception.Message);
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}

        
		/// <summary>
		/// This method is used for retrieving the selected backup item.
		/// </summary>
		/// <returns>the backup file info of the backup item currently selected</returns>
		public BackupFileInfo GetSelectedBackupFile() {
            // The grid's selected index is mapped to a file through the controller. The callers
            // below treat a null result as meaning no file is selected.
            return this._onlineBackupAdmDataController.GetBackupFileInfoByIndex(this._backupsView.GetSelectedBackupIndex());
        }

		/// <summary>
		/// This method is used for retrieving the selected log item.
		/// </summary>
		/// <returns>the backup event of the log item currently selected</returns>
		public OnlineBackupEvent GetSelectedBackupEvent() {
		    // Same index-to-item mapping as for backups, here using the log view's selected event.
		    return this._onlineBackupAdmDataController.GetBackupEventByIndex(this._logView.GetSelectedEventIndex());
        }

		/// <summary>
		/// Downloads the selected file.
		/// </summary>
		/// <returns>true, if successful</returns>
		public bool LauchDownloadSelFile() {
			// Only allowed to call from backup tab
			if (!IsBackupTabSelected) {
				// Error message and return
				MessageBox.Show(Resources.WrongTabForOperationText, Resources.WrongTabForOperationTitle, MessageBoxButtons.OK);
				return false;
			}

			// Checks run in a fixed order: the tab, then the selection, then the user. Each
			// rejection shows its own message box and returns false before the controller is asked
			// to download.
			BackupFileInfo fileInfo = GetSelectedBackupFile();
            // If no file is selected
            if (fileInfo == null) {
                // Info bos
                MessageBox.Show(Resources.LauchDownloadSelFileString, Resources.DeleteSelFileTitleString, MessageBoxButtons.OK);
                return false;
            }

            if (!AdministrationService.Instance.CheckCurrentUser()) {
                MessageBox.Show(Resources.OnlineBackupNoMoreAvailableString, Resources.WarningTitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            _onlineBackupAdmDataController.LauchDownloadFile(fileInfo);
			return true;
		}

		/// <summary>
		/// Deletes the selected file.
		/// </summary>
		public bool DeleteSelFile() {
			// Log info
			Logger.Info("RefreshView method");

			// Only allowed to call from backup tab
			if (!IsBackupTabSelected) {
				// Error message and return
				MessageBox.Show(Resources.WrongTabForOperationText, Resources.WrongTabForOperationTitle, MessageBoxButtons.OK);
				return false;
			}

			// Deletion follows the same tab, selection and user checks as download, but the
			// outcome depends on the server's error status.
			BackupFileInfo fileInfo = GetSelectedBackupFile();
			
			// If no file is selected
			if (fileInfo != null) {
				if (!AdministrationService.Instance.CheckCurrentUser()) {
					MessageBox.Show(Resources.OnlineBackupNoMoreAvailableString, Resources.WarningTitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

                var operationStatus = this._onlineBackupAdmDataController.DeleteBackupFileOnServer(fileInfo);
                var resultStatus = operationStatus.ErrorStatus;

				// STR_OK means success. An aborted operation returns false without a message box.
				// Any other status shows the failure warning and then falls through to return
				// false.
				if (resultStatus == ErrorStatus.STR_OK) {
					return true;
				} else if (ErrorStatus.STR_WARNING_OPERATION_ABORTED == resultStatus) {
					return false;
				} else {
					MessageBox.Show(Resources.DeleteSelFileFailedString, Resources.WarningTitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			} else {
				// Info bos
				MessageBox.Show(Resources.DeleteSelFileString, Resources.DeleteSelFileTitleString, MessageBoxButtons.OK);
			}
			return false;
		}

		#endregion


		#region Events
		/// <summary>
		/// Raised from the tab control's page-change handler with the caption of the newly selected
		/// page.
		/// </summary>
		[Category("OnBCenterView")]
		public event TabChangedHandler TabChangedEvent;

		[Category("OnBCenterView")]
		public event SelectionChangedHandler SelectionChangedEvent;

		/// <summary>
		/// These delegates are hidden from COM; COM clients receive the events through
		/// IOnBCenterViewEvents.
		/// </summary>
		[ComVisible(false)]
		public delegate void TabChangedHandler(string newTabName);

		[ComVisible(false)]
		public delegate void SelectionChangedHandler(string tabName, int selectedValue);

		protected virtual void InvokeTabChanged(string newTabName) {
			// The handler is copied into a local first, so an unsubscribe between the null check
			// and the call cannot cause a null invocation.
			TabChangedHandler handler = TabChangedEvent;
			if (handler != null) handler(newTabName);
		}

		protected virtual void InvokeSelectionChangedEvent(string tabName, int selectedValue) {
			SelectionChangedHandler handler = SelectionChangedEvent;
			if (handler != null) handler(tabName, selectedValue);
		}
		#endregion

		internal string HelpFile
		{
			get
			{
				return this._helpFile;
			}
			set
			{
				this._helpFile = value;
			}
		}

		internal void CallHelp() {
		}

		#region IDisposable Members

		/// <summary>
		/// Explicit interface implementation: disposes managed components, then suppresses
		/// finalization because cleanup has already run.
		/// </summary>
		void IDisposable.Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The _disposed flag makes repeat calls no-ops. Components are released only when
		/// disposing is true, and base.Dispose runs in a finally block so base cleanup happens even
		/// if releasing the components throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!(_disposed)) {
				try {
					if (disposing && (this.components != null)) this.components.Dispose();
				} finally {
					base.Dispose(disposing);
				}
			}
			_disposed = true;
		}

		protected void CheckIfObjectIsDisposed() {
			// Throws ObjectDisposedException named after the runtime type once Dispose has run.
			if (_disposed) throw new ObjectDisposedException(this.GetType().ToString());
		}

		~OnBCenterView() {
			// The finalizer passes false, so managed components are left alone during
			// finalization.
			Dispose(false);
		}

		#endregion

		#region IOnBCenterView Members

		public void OnInitialUpdate() {
			// Try to get data from Galralia and handle appropriately
			Logger.Info("OnInitialUpdate Start Galralia connection.");
			
			// These preconditions guard the chained property accesses in the try below.
			ErrorDetector.Requires(AdministrationApi != null);
			ErrorDetector.Requires(AdministrationApi.OnlineBackupService != null);
			ErrorDetector.Requires(AdministrationApi.OnlineBackupService.BusinessPlatform != null);

			// The control's own cursor is saved and restored afterwards; unlike
			// StartTransferManager, this does not reset it to the default cursor.
			Cursor oldCur = this.Cursor;
            Cursor = Cursors.WaitCursor;

		    try
		    {
		        // The Galralia API is refreshed from the backup service before every reload, so the
		        // data controller works against the service's current connection.
		        AdministrationApi.GalraliaApi = AdministrationApi.OnlineBackupService.CurrentGalraliaApi;
                _onlineBackupAdmDataController.OnUpdateData();
		    }
		    catch (Exception ex)
		    {
                Logger.Error(ex.Message);
                _onlineBackupAdmDataController.OnUpdateData();
		    }

			Cursor = oldCur;
		}

		public void OnActivateView(bool activate) {
		}

		public void OnUpdate() {
			// Passing false means no reload happens, so OnUpdate has no effect on the data.
			RefreshView(false);
		}

        /// <summary>
        /// Data is reloaded only when bReloadData is true, after the user check. The method returns
        /// false on every path, including a successful reload.
        /// </summary>
        public bool RefreshView(bool bReloadData)
        {
            try
            {
                if (bReloadData)
                {
                    // Log info
                    Logger.Info("RefreshView method");

                    if (!AdministrationService.Instance.CheckCurrentUser())
                    {
                        MessageBox.Show(Resources.OnlineBackupNoMoreAvailableString, Resources.WarningTitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // Same order as OnInitialUpdate: the Galralia API is refreshed from the
                    // service before the controller reloads.
                    AdministrationApi.GalraliaApi = AdministrationApi.OnlineBackupService.CurrentGalraliaApi;
                    _onlineBackupAdmDataController.OnUpdateData();
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed and logged without their message.
                Logger.Error("RefreshView() generated exception.");
            }
            return false;
        }
		#endregion

		private void _simpleTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			// Passes the new page's caption to subscribers of TabChangedEvent.
			InvokeTabChanged(e.Page.Text);
		}

		protected override void OnLoad(System.EventArgs e) {
			// The presenter is notified before base.OnLoad, so it runs before any Load event
			// handlers.
			_presenter.OnViewReady();

			base.OnLoad(e);
		}

		public void UpdateViewServiceNoAvailable() {
			// Replaces the free-space text; the last-action text is left unchanged.
			_simpleTextEditSpace.Text = Resources.ServiceNoAvailableString;
		}

	    private void _backupsView_DeleteBackupCompleted(object sender, BackupOperationEventArgs e)
	    {
            // After the backups view reports a completed delete, the data is reloaded through the
            // shared controller.
            UpdateData();
	    }

	    private void _backupsView_DownloadBackupRequested(object sender, EventArgs e)
	    {
            // A download request from the backups view goes through the same tab, selection and
            // user checks; the boolean result is discarded.
            LauchDownloadSelFile();
	    }

		#region Component Designer generated code

		/// <summary>
		/// Creates the header panel and the tab control and applies localized resources. It selects
		/// the backups page first and wires the page-change and backups-view events to the handlers
		/// above.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnBCenterView));
			this._panelControlTop = new DevExpress.XtraEditors.PanelControl();
			this._labelControlLastAction = new DevExpress.XtraEditors.LabelControl();
			this._labelControlSpace = new DevExpress.XtraEditors.LabelControl();
			this._simpleTextEditLastAction = new Tallatix.DevXPress.CustomControls.SimpleTextEdit();
			this._simpleTextEditSpace = new Tallatix.DevXPress.CustomControls.SimpleTextEdit();
			this._defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this._simpleTabControl = new Tallatix.Common.UI.SimpleTabControl.SimpleTabControl();
			this._xtraTabPageBackups = new DevExpress.XtraTab.XtraTabPage();
			this._backupsView = new BackupsView();
			this._xtraTabPageLog = new DevExpress.XtraTab.XtraTabPage();
			this._logView = new LogView();
			((System.ComponentModel.ISupportInitialize)(this._panelControlTop)).BeginInit();
			this._panelControlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._simpleTextEditLastAction.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._simpleTextEditSpace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._simpleTabControl)).BeginInit();
			this._simpleTabControl.SuspendLayout();
			this._xtraTabPageBackups.SuspendLayout();
			this._xtraTabPageLog.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panelControlTop
			// 
			resources.ApplyResources(this._panelControlTop, "_panelControlTop");
			this._panelControlTop.Appearance.BackColor = System.Drawing.Color.White;
			this._panelControlTop.Appearance.Options.UseBackColor = true;
			this._panelControlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._panelControlTop.Controls.Add(this._labelControlLastAction);
			this._panelControlTop.Controls.Add(this._labelControlSpace);
			this._panelControlTop.Controls.Add(this._simpleTextEditLastAction);
			this._panelControlTop.Controls.Add(this._simpleTextEditSpace);
			this._panelControlTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._panelControlTop.LookAndFeel.UseDefaultLookAndFeel = false;
			this._panelControlTop.Name = "_panelControlTop";
			// 
			// _labelControlLastAction
			// 
			this._labelControlLastAction.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._labelControlLastAction.Appearance.Options.UseFont = true;
			resources.ApplyResources(this._labelControlLastAction, "_labelControlLastAction");
			this._labelControlLastAction.Name = "_labelControlLastAction";
			// 
			// _labelControlSpace
			// 
			this._labelControlSpace.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._labelControlSpace.Appearance.Options.UseFont = true;
			resources.ApplyResources(this._labelControlSpace, "_labelControlSpace");
			this._labelControlSpace.Name = "_labelControlSpace";
			// 
			// _simpleTextEditLastAction
			// 
			resources.ApplyResources(this._simpleTextEditLastAction, "_simpleTextEditLastAction");
			this._simpleTextEditLastAction.MaxLength = 0;
			this._simpleTextEditLastAction.Name = "_simpleTextEditLastAction";
			this._simpleTextEditLastAction.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this._simpleTextEditLastAction.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._simpleTextEditLastAction.Properties.Appearance.Options.UseBackColor = true;
			this._simpleTextEditLastAction.Properties.Appearance.Options.UseFont = true;
			this._simpleTextEditLastAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._simpleTextEditLastAction.Properties.ReadOnly = true;
			this._simpleTextEditLastAction.ReadOnly = true;
			this._simpleTextEditLastAction.ShowToolTips = false;
			this._simpleTextEditLastAction.TabStop = false;
			// 
			// _simpleTextEditSpace
			// 
			resources.ApplyResources(this._simpleTextEditSpace, "_simpleTextEditSpace");
			this._simpleTextEditSpace.MaxLength = 0;
			this._simpleTextEditSpace.Name = "_simpleTextEditSpace";
			this._simpleTextEditSpace.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this._simpleTextEditSpace.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._simpleTextEditSpace.Properties.Appearance.Options.UseBackColor = true;
			this._simpleTextEditSpace.Properties.Appearance.Options.UseFont = true;
			this._simpleTextEditSpace.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._simpleTextEditSpace.Properties.ReadOnly = true;
			this._simpleTextEditSpace.ReadOnly = true;
			this._simpleTextEditSpace.ShowToolTips = false;
			this._simpleTextEditSpace.TabStop = false;
			// 
			// _defaultLookAndFeel
			// 
			this._defaultLookAndFeel.LookAndFeel.SkinName = "Blue";
			// 
			// _simpleTabControl
			// 
			resources.ApplyResources(this._simpleTabControl, "_simpleTabControl");
			this._simpleTabControl.Name = "_simpleTabControl";
			this._simpleTabControl.SelectedTabPage = this._xtraTabPageBackups;
			this._simpleTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this._xtraTabPageBackups,
				this._xtraTabPageLog});
			this._simpleTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this._simpleTabControl_SelectedPageChanged);
			// 
			// _xtraTabPageBackups
			// 
			this._xtraTabPageBackups.Controls.Add(this._backupsView);
			this._xtraTabPageBackups.Name = "_xtraTabPageBackups";
			resources.ApplyResources(this._xtraTabPageBackups, "_xtraTabPageBackups");
			// 
			// _backupsView
			// 
			resources.ApplyResources(this._backupsView, "_backupsView");
			this._backupsView.Name = "_backupsView";
			this._backupsView.DeleteBackupCompleted += new System.EventHandler<BackupOperationEventArgs>(this._backupsView_DeleteBackupCompleted);
			this._backupsView.DownloadBackupRequested += new System.EventHandler(this._backupsView_DownloadBackupRequested);
			// 
			// _xtraTabPageLog
			// 
			this._xtraTabPageLog.Controls.Add(this._logView);
			this._xtraTabPageLog.Name = "_xtraTabPageLog";
			resources.ApplyResources(this._xtraTabPageLog, "_xtraTabPageLog");
			// 
			// _logView
			// 
			resources.ApplyResources(this._logView, "_logView");
			this._logView.Name = "_logView";
			// 
			// OnBCenterView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._simpleTabControl);
			this.Controls.Add(this._panelControlTop);
			this.Name = "OnBCenterView";
			((System.ComponentModel.ISupportInitialize)(this._panelControlTop)).EndInit();
			this._panelControlTop.ResumeLayout(false);
			this._panelControlTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._simpleTextEditLastAction.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._simpleTextEditSpace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._simpleTabControl)).EndInit();
			this._simpleTabControl.ResumeLayout(false);
			this._xtraTabPageBackups.ResumeLayout(false);
			this._xtraTabPageLog.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}

	public class OnBCenterViewPresenter {
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		public void OnViewReady() {}

		/// <summary>
		/// A data view over the shared backups table keeps only rows whose SavedMode equals '0',
		/// sorted newest first, and the first row's BackupDate is formatted. For example, matching
		/// rows dated the 3rd and the 9th yield the 9th. If no rows match or the cast fails, the
		/// text for no full backup is returned. Only InvalidCastException is caught.
		/// </summary>
		public static string GetDateFullBackupText() {
			var ds = LazySingleton<AdministrationDataSet>.Instance;

            var dv = ds.DefaultViewManager.CreateDataView(ds.DataTableBackups);

			dv.RowFilter = "SavedMode = '0'";
			dv.Sort = "BackupDate DESC";

			DataTable backups = dv.ToTable();

			string result;
			if (backups.Rows.Count > 0) {
				try {
					// The date is converted with the current culture, so a string value must be in
					// that culture's date format.
					result = AdministrationUIService.GetSmartDateTimeText(Convert.ToDateTime(backups.Rows[0]["BackupDate"], CultureInfo.CurrentCulture));
				} catch (InvalidCastException exception) {
					Logger.Error("Wrong date format for last OnlineBackup file. Exception: " + exception.Message);
					result = Resources.InfoTextNoFullBackup;
				}
			} else {
				return Resources.InfoTextNoFullBackup;
			}
			return result;
		}

		public void OnCloseView() {}
	}
}
