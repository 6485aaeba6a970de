namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Security;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    using Valvavel.Core.Diagnostics.Logging;
    using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
    using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
    using Valvavel.ServiceCloud.Services.OnlineBackup.Core;
    using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates;
    using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Interfaces;
    using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties;

    using Microsoft.Win32;

    using Galralia.Tallatix;

    using Resources = Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties.Resources;
    using Settings = Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties.Settings;

    /// <summary>
    /// GUI as user interface.
    /// </summary>
    public class MainForm : XtraForm, IMainForm
    {
        /// <summary>
        /// Reference to Error detector.
        /// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        
        /// <summary>
        /// Reference to Logger.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Lock for the infoBoxCancelButtonPressed event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _infoBoxCancelButtonPressedLock = new object();

        /// <summary>
        /// Lock for the infoBoxRetryButtonPressed event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _infoBoxRetryButtonPressedLock = new object();

        /// <summary>
        /// Lock for the infoBoxUserClosedForm event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _infoBoxUserClosedFormLock = new object();

        /// <summary>
        /// Lock for the showingLogGrid event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _showingLogGridLock = new object();

        /// <summary>
        /// Lock for the restartOfServiceRequested event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _restartOfServiceRequestedLock = new object();

        /// <summary>
        /// Lock for the shouldTryNextAttempt event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _shouldTryNextAttemptLock = new object();

        /// <summary>
        /// Lock for the shuttingDownApp event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _shuttingDownAppLock = new object();

        /// <summary>
        /// Lock for the cancelAction event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _cancelActionLock = new object();

        /// <summary>
        /// Lock for the pauseAction event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _pauseActionLock = new object();

        /// <summary>
        /// Lock for the endAction event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _endActionLock = new object();

        /// <summary>
        /// Lock for the refreshEventListAction event and the corresponding EventHandler. 
        /// </summary>
        private readonly object _refreshEventListActionLock = new object();

        /// <summary>
        /// Max height of applications main GUI window.
        /// </summary>
        private const int FormMaxHeight = 460;

        /// <summary>
        /// Min height of applications main GUI window.
        /// </summary>
        private const int FormMinHeight = 125;

        /// <summary>
        /// Reference to AdditionalInfoDialog object.
        /// </summary>
        private readonly AdditionalInfoMessageBox _additionalInfoMessageBox;

        /// <summary>
        /// Reference to a class object which represents a state machine.
        /// </summary>
        private readonly IOnlineBackupApplicationContext _applicationContext;

        /// <summary>
        /// Force intermediate reconnect.
        /// </summary>
        private readonly bool _force;

        /// <summary>
        /// Persisted location of the form.
        /// </summary>
        private Point _persistedLocation = new Point(Settings.Default.MainWindowDefLocationX, Settings.Default.MainWindowDefLocationY);

        /// <summary>
        /// Reference to contextMenuStrip.
        /// </summary>
        private ContextMenuStrip _contextMenuStrip;
        
        /// <summary>
        /// Reference to ToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem _baloonCheckMenuItem;

        /// <summary>
        /// Reference to ToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem _cancelMenuItem;

        /// <summary>
        /// Reference to cancel button.
        /// </summary>
        private SimpleButton _cancelButton;

        /// <summary>
        /// Reference to current file label.
        /// </summary>
        private LabelControl _currentFileLabel;

        /// <summary>
        /// Reference to current file text label.
        /// </summary>
        private LabelControl _currentFileTextLabel;

        /// <summary>
        /// Reference to hyperlink to show / hide detailed log.
        /// </summary>
        private HyperLinkEdit _detailsHyperLink;

        /// <summary>
        /// State of detail log switch.
        /// </summary>
        private bool _detailsLogVisible;

        /// <summary>
        /// Reference to ToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem _endMenuItem;

        /// <summary>
        /// Reference to eventLogBindingSource.
        /// </summary>
        private BindingSource _eventLogBindingSource;

        /// <summary>
        /// Reference to ToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem _hideMenuItem;

        /// <summary>
        /// EventHandler for infoBoxCancelButtonPressed event.
        /// </summary>
        private EventHandler<EventArgs> _infoBoxCancelButtonPressedHandler;

        /// <summary>
        /// EventHandler for infoBoxRetryButtonPressed event. 
        /// </summary>
        private EventHandler<EventArgs> _infoBoxRetryButtonPressedHandler;

        /// <summary>
        /// EventHandler for infoBoxUserClosedForm event.
        /// </summary>
        private EventHandler<EventArgs> _infoBoxUserClosedFormHandler;

        /// <summary>
        /// EventHandler for showingLogGrid event. 
        /// </summary>
        private EventHandler<EventArgs> _showingLogGridHandler;

        /// <summary>
        /// EventHandler for shuttingDownApp event. 
        /// </summary>
        private EventHandler<EventArgs> _shuttingDownAppHandler;

        /// <summary>
        /// EventHandler for cancelAction event. 
        /// </summary>
        private EventHandler<EventArgs> _cancelActionHandler;

        /// <summary>
        /// EventHandler for pauseAction event.
        /// </summary>
        private EventHandler<EventArgs> _pauseActionHandler;

        /// <summary>
        /// EventHandler for endAction event. 
        /// </summary>
        private EventHandler<EventArgs> _endActionHandler;

        /// <summary>
        /// EventHandler for refreshEventListAction event.
        /// </summary>
        private EventHandler<EventArgs> _refreshEventListActionHandler;

        /// <summary>
        /// Reference to logGridControl.
        /// </summary>
        private GridControl _logGridControl;

        /// <summary>
        /// Reference to logGridView.
        /// </summary>
        private GridView _logGridView;

        /// <summary>
        /// Reference to more info hyperlink.
        /// </summary>
        private HyperLinkEdit _moreInfoHyperLinkEdit;

        /// <summary>
        /// Reference to NotifyIcon (aka Systray icon).
        /// </summary>
        private NotifyIcon _notifyIcon;

        /// <summary>
        /// Dialog minimized in the systray was already shown.
        /// </summary>
        private bool _dialogMinimizedAlreadyShown;

        /// <summary>
        /// Reference to ToolStripSeparator.
        /// </summary>
        private ToolStripSeparator _separatorFirst;

        /// <summary>
        /// Reference to ToolStripSeparator.
        /// </summary>
        private ToolStripSeparator _separatorSecond;

        /// <summary>
        /// State which defines if a restart of the service was requested.
        /// </summary>
        private bool _shouldTryNextAttemptRequested;

        /// <summary>
        /// Reference to ToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem _showMenuItem;

        /// <summary>
        /// Reference to the GUI status icon.
        /// </summary>
        private PictureEdit _statusIconEdit;

        /// <summary>
        /// Reference to statusLabel.
        /// </summary>
        private LabelControl _statusLabel;

        /// <summary>
        /// Reference to statusLabelControl.
        /// </summary>
        private LabelControl _statusLabelControl;

        /// <summary>
        /// Reference to statusTextLabel.
        /// </summary>
        private LabelControl _statusTextLabel;

        /// <summary>
        /// Reference to stopButton.
        /// </summary>
        private SimpleButton _stopButton;

        /// <summary>
        /// Reference to ToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem _stopMenuItem;

        /// <summary>
        /// Reference to ToolStripSeparator.
        /// </summary>
        private ToolStripSeparator _toolStripSeparatorThird;

        /// <summary>
        /// Reference to GridColumn.
        /// </summary>
        private GridColumn _colEventDate;

        /// <summary>
        /// Reference to GridColumn.
        /// </summary>
        private GridColumn _colDescription;

        /// <summary>
        /// Reference to GridColumn.
        /// </summary>
        private GridColumn _colUsername;

        /// <summary>
        /// Reference to GridColumn.
        /// </summary>
        private GridColumn _colEventType;

        /// <summary>
        /// Container of the designer components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Reference to GridColumn.
        /// </summary>
        private GridColumn _colFileName;

        /// <summary>
        /// State which defines if the server should really end or just send the GUI to background.
        /// </summary>
        private bool _wantEndApp;

        /// <summary>
        /// Reference to GridColumn.
        /// </summary>
        private GridColumn _colOperationStatus;

        /// <summary>
        /// Event which is fired when cancel button is pressed
        /// in AdditionalInfoMessageBox.
        /// </summary>
        public event EventHandler<EventArgs> InfoBoxCancelButtonPressed
        {
            add
            {
                Logger.Info("InfoBoxCancelButtonPressed add");

                lock (_infoBoxCancelButtonPressedLock)
                {
                    _infoBoxCancelButtonPressedHandler += value;
                }
            }

            remove
            {
                Logger.Info("InfoBoxCancelButtonPressed remove");

                lock (_infoBoxCancelButtonPressedLock)
                {
                    _infoBoxCancelButtonPressedHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event which is fired when retry button is pressed
        /// in AdditionalInfoMessageBox.
        /// </summary>
        public event EventHandler<EventArgs> InfoBoxRetryButtonPressed
        {
            add
            {
                Logger.Info("InfoBoxRetryButtonPressed add");

                lock (_infoBoxRetryButtonPressedLock)
                {
                    _infoBoxRetryButtonPressedHandler += value;
                }
            }

            remove
            {
                Logger.Info("InfoBoxRetryButtonPressed remove");

                lock (_infoBoxRetryButtonPressedLock)
                {
                    _infoBoxRetryButtonPressedHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the user hit X to close form.
        /// </summary>
        public event EventHandler<EventArgs> InfoBoxUserClosedForm
        {
            add
            {
                Logger.Info("InfoBoxUserClosedForm add");

                lock (_infoBoxUserClosedFormLock)
                {
                    _infoBoxUserClosedFormHandler += value;
                }
            }

            remove
            {
                Logger.Info("InfoBoxUserClosedForm remove");

                lock (_infoBoxUserClosedFormLock)
                {
                    _infoBoxUserClosedFormHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when GUI is forced to close.
        /// </summary>
        public event EventHandler<EventArgs> ShuttingDownApp
        {
            add
            {
                Logger.Info("ShuttingDownApp add");

                lock (_shuttingDownAppLock)
                {
                    _shuttingDownAppHandler += value;
                }
            }

            remove
            {
                Logger.Info("ShuttingDownApp remove");

                lock (_shuttingDownAppLock)
                {
                    _shuttingDownAppHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the cancel button is pressed.
        /// </summary>
        public event EventHandler<EventArgs> CancelAction
        {
            add
            {
                Logger.Info("CancelAction add");

                lock (_cancelActionLock)
                {
                    _cancelActionHandler += value;
                }
            }

            remove
            {
                Logger.Info("CancelAction remove");

                lock (_cancelActionLock)
                {
                    _cancelActionHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the stop button is pressed.
        /// </summary>
        public event EventHandler<EventArgs> PauseAction
        {
            add
            {
                Logger.Info("PauseAction add");

                lock (_pauseActionLock)
                {
                    _pauseActionHandler += value;
                }
            }

            remove
            {
                Logger.Info("PauseAction remove");

                lock (_pauseActionLock)
                {
                    _pauseActionHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the end button is pressed.
        /// </summary>
        public event EventHandler<EventArgs> EndAction
        {
            add
            {
                Logger.Info("EndAction add");

                lock (_endActionLock)
                {
                    _endActionHandler += value;
                }
            }

            remove
            {
                Logger.Info("EndAction remove");

                lock (_endActionLock)
                {
                    _endActionHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the refresh button is pressed.
        /// </summary>
        public event EventHandler<EventArgs> RefreshEventListAction
        {
            add
            {
                Logger.Info("RefreshEventListAction add");

                lock (_refreshEventListActionLock)
                {
                    _refreshEventListActionHandler += value;
                }
            }

            remove
            {
                Logger.Info("RefreshEventListAction remove");

                lock (_refreshEventListActionLock)
                {
                    _refreshEventListActionHandler -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the log grid is being shown.
        /// </summary>
        public event EventHandler<EventArgs> ShowingLogGrid
        {
            add
            {
                Logger.Info("ShowingLogGrid add");

                lock (_showingLogGridLock)
                {
                    _showingLogGridHandler += value;
                }
            }

            remove
            {
                Logger.Info("ShowingLogGrid remove");

                lock (_showingLogGridLock)
                {
                    _showingLogGridHandler -= value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        /// <param name="force">
        /// Force intermediate reconnect.
        /// </param>
        public MainForm(bool force)
        {
            Logger.Info("MainForm");

            // The context field has not been assigned yet at this point. It is set only once,
            // below.
            ErrorDetector.Requires(_applicationContext == null);
            // The lazy singleton must hand out the same state instance on every access.
            ErrorDetector.Requires(ReferenceEquals(LazySingleton<NotConnectedState>.Instance, LazySingleton<NotConnectedState>.Instance));

            _force = force;

            InitializeComponent();

            // The dialog and its handlers must exist before the application context is created,
            // because the context receives this form.
            _additionalInfoMessageBox = new AdditionalInfoMessageBox();
            _additionalInfoMessageBox.CancelButtonPressed += AdditionalInfoMessageBoxCancelButtonPressed;
            _additionalInfoMessageBox.RetryButtonPressed += AdditionalInfoMessageBoxRetryButtonPressed;
            _additionalInfoMessageBox.UserClosedForm += AdditionalInfoMessageBoxUserClosedForm;

            _applicationContext = new OnlineBackupApplicationContext(this);
            _applicationContext.WorkerEnding += ApplicationContextWorkerEnding;

            // The window starts hidden in the tray, with the log collapsed to the minimum height.
            Visible = false;
            ToggleLogVisibility(false);
            LoadSettingsFromRegistry();
        }

        /// <summary>
        /// Worker ending event handler of the application context.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void ApplicationContextWorkerEnding(object sender, EventArgs e)
        {
            Logger.Info("ApplicationContextWorkerEnding");

            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);

            // A worker that ends on its own leaves the form running. The application closes only
            // after EndApplication has set _wantEndApp.
            if (!_wantEndApp)
            {
                return;
            }

            CloseTransferManager();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            _notifyIcon = new NotifyIcon(components);
            _contextMenuStrip = new ContextMenuStrip(components);
            _stopMenuItem = new ToolStripMenuItem();
            _cancelMenuItem = new ToolStripMenuItem();
            _separatorFirst = new ToolStripSeparator();
            _showMenuItem = new ToolStripMenuItem();
            _hideMenuItem = new ToolStripMenuItem();
            _separatorSecond = new ToolStripSeparator();
            _baloonCheckMenuItem = new ToolStripMenuItem();
            _toolStripSeparatorThird = new ToolStripSeparator();
            _endMenuItem = new ToolStripMenuItem();
            _statusLabel = new LabelControl();
            _statusTextLabel = new LabelControl();
            _currentFileLabel = new LabelControl();
            _currentFileTextLabel = new LabelControl();
            _stopButton = new SimpleButton();
            _cancelButton = new SimpleButton();
            _detailsHyperLink = new HyperLinkEdit();
            _logGridControl = new GridControl();
            _eventLogBindingSource = new BindingSource(components);
            _logGridView = new GridView();
            _colEventDate = new GridColumn();
            _colDescription = new GridColumn();
            _colUsername = new GridColumn();
            _colEventType = new GridColumn();
            _colFileName = new GridColumn();
            _colOperationStatus = new GridColumn();
            _statusLabelControl = new LabelControl();
            _moreInfoHyperLinkEdit = new HyperLinkEdit();
            _statusIconEdit = new PictureEdit();
            _contextMenuStrip.SuspendLayout();
            ((ISupportInitialize)_detailsHyperLink.Properties).BeginInit();
            ((ISupportInitialize)_logGridControl).BeginInit();
            ((ISupportInitialize)_eventLogBindingSource).BeginInit();
            ((ISupportInitialize)_logGridView).BeginInit();
            ((ISupportInitialize)_moreInfoHyperLinkEdit.Properties).BeginInit();
            ((ISupportInitialize)_statusIconEdit.Properties).BeginInit();
            SuspendLayout();

            // _notifyIcon
            _notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            resources.ApplyResources(_notifyIcon, "_notifyIcon");
            _notifyIcon.ContextMenuStrip = _contextMenuStrip;
            _notifyIcon.BalloonTipClicked += NotifyIconBalloonTipClicked;
            _notifyIcon.Click += NotifyIconClick;
            _notifyIcon.DoubleClick += NotifyIconDoubleClick;

            // _contextMenuStrip
            _contextMenuStrip.Items.AddRange(new ToolStripItem[] { _stopMenuItem, _cancelMenuItem, _separatorFirst, _showMenuItem, _hideMenuItem, _separatorSecond, _baloonCheckMenuItem, _toolStripSeparatorThird, _endMenuItem });
            _contextMenuStrip.Name = "_contextMenuStrip";
            resources.ApplyResources(_contextMenuStrip, "_contextMenuStrip");

            // _stopMenuItem
            _stopMenuItem.Name = "_stopMenuItem";
            resources.ApplyResources(_stopMenuItem, "_stopMenuItem");
            _stopMenuItem.Click += StopMenuItemClick;

            // _cancelMenuItem
            _cancelMenuItem.Name = "_cancelMenuItem";
            resources.ApplyResources(_cancelMenuItem, "_cancelMenuItem");
            _cancelMenuItem.Click += CancelMenuItemClick;

            // _separatorFirst
            _separatorFirst.Name = "_separatorFirst";
            resources.ApplyResources(_separatorFirst, "_separatorFirst");

            // _showMenuItem
            _showMenuItem.Name = "_showMenuItem";
            resources.ApplyResources(_showMenuItem, "_showMenuItem");
            _showMenuItem.Click += ShowMenuItemClick;

            // _hideMenuItem
            _hideMenuItem.Name = "_hideMenuItem";
            resources.ApplyResources(_hideMenuItem, "_hideMenuItem");
            _hideMenuItem.Click += HideMenuItemClick;

            // _separatorSecond
            _separatorSecond.Name = "_separatorSecond";
            resources.ApplyResources(_separatorSecond, "_separatorSecond");

            // _baloonCheckMenuItem
            _baloonCheckMenuItem.Checked = true;
            _baloonCheckMenuItem.CheckOnClick = true;
            _baloonCheckMenuItem.CheckState = CheckState.Checked;
            _baloonCheckMenuItem.Name = "_baloonCheckMenuItem";
            resources.ApplyResources(_baloonCheckMenuItem, "_baloonCheckMenuItem");

            // _toolStripSeparatorThird
            _toolStripSeparatorThird.Name = "_toolStripSeparatorThird";
            resources.ApplyResources(_toolStripSeparatorThird, "_toolStripSeparatorThird");

            // _endMenuItem
            _endMenuItem.Name = "_endMenuItem";
            resources.ApplyResources(_endMenuItem, "_endMenuItem");
            _endMenuItem.Click += EndMenuItemClick;

            // _statusLabel
            _statusLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            _statusLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(_statusLabel, "_statusLabel");
            _statusLabel.Name = "_statusLabel";

            // _statusTextLabel
            resources.ApplyResources(_statusTextLabel, "_statusTextLabel");
            _statusTextLabel.Name = "_statusTextLabel";

            // _currentFileLabel
            _currentFileLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            _currentFileLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(_currentFileLabel, "_currentFileLabel");
            _currentFileLabel.Name = "_currentFileLabel";

            // _currentFileTextLabel
            resources.ApplyResources(_currentFileTextLabel, "_currentFileTextLabel");
            _currentFileTextLabel.AutoEllipsis = true;
            _currentFileTextLabel.Name = "_currentFileTextLabel";

            // _stopButton
            _stopButton.ImageLocation = ImageLocation.TopCenter;
            resources.ApplyResources(_stopButton, "_stopButton");
            _stopButton.Name = "_stopButton";
            _stopButton.Click += StopButtonClick;

            // _cancelButton
            resources.ApplyResources(_cancelButton, "_cancelButton");
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Click += CancelButtonClick;

            // _detailsHyperLink
            resources.ApplyResources(_detailsHyperLink, "_detailsHyperLink");
            _detailsHyperLink.Name = "_detailsHyperLink";
            _detailsHyperLink.Properties.Appearance.BackColor = Color.Transparent;
            _detailsHyperLink.Properties.Appearance.Font = new Font("Arial", 8.5F, FontStyle.Underline);
            _detailsHyperLink.Properties.Appearance.Options.UseBackColor = true;
            _detailsHyperLink.Properties.Appearance.Options.UseFont = true;
            _detailsHyperLink.Properties.Appearance.Options.UseTextOptions = true;
            _detailsHyperLink.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            _detailsHyperLink.Properties.BorderStyle = BorderStyles.NoBorder;
            _detailsHyperLink.OpenLink += DetailsHyperLinkOpenLink;

            // _logGridControl
            resources.ApplyResources(_logGridControl, "_logGridControl");
            _logGridControl.DataSource = _eventLogBindingSource;
            _logGridControl.EmbeddedNavigator.Name = string.Empty;
            _logGridControl.MainView = _logGridView;
            _logGridControl.Name = "_logGridControl";
            _logGridControl.ViewCollection.AddRange(new BaseView[] { _logGridView });

            // _eventLogBindingSource
            _eventLogBindingSource.DataSource = typeof(OnlineBackupEvent);

            // _logGridView
            _logGridView.Columns.AddRange(new GridColumn[] { _colEventDate, _colDescription, _colUsername, _colEventType, _colFileName, _colOperationStatus });
            _logGridView.GridControl = _logGridControl;
            _logGridView.Name = "_logGridView";
            _logGridView.OptionsBehavior.Editable = false;
            _logGridView.OptionsCustomization.AllowColumnMoving = false;
            _logGridView.OptionsCustomization.AllowFilter = false;
            _logGridView.OptionsCustomization.AllowGroup = false;
            _logGridView.OptionsCustomization.AllowRowSizing = true;
            _logGridView.OptionsCustomization.AllowSort = false;
            _logGridView.OptionsMenu.EnableColumnMenu = false;
            _logGridView.OptionsMenu.EnableFooterMenu = false;
            _logGridView.OptionsMenu.EnableGroupPanelMenu = false;
            _logGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _logGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            _logGridView.OptionsSelection.UseIndicatorForSelection = false;
            _logGridView.OptionsView.ShowDetailButtons = false;
            _logGridView.OptionsView.ShowGroupPanel = false;
            _logGridView.OptionsView.ShowIndicator = false;
            _logGridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(_colEventDate, ColumnSortOrder.Descending) });
            _logGridView.CustomColumnDisplayText += LogGridViewCustomColumnDisplayText;

            // _colEventDate
            resources.ApplyResources(_colEventDate, "_colEventDate");
            _colEventDate.DisplayFormat.FormatString = "dd.MM.yyyy \\/ HH.mm.ss";
            _colEventDate.DisplayFormat.FormatType = FormatType.DateTime;
            _colEventDate.FieldName = "EventDate";
            _colEventDate.Name = "_colEventDate";
            _colEventDate.SortMode = ColumnSortMode.Value;

            // _colDescription
            resources.ApplyResources(_colDescription, "_colDescription");
            _colDescription.FieldName = "Description";
            _colDescription.Name = "_colDescription";

            // _colUsername
            resources.ApplyResources(_colUsername, "_colUsername");
            _colUsername.FieldName = "Username";
            _colUsername.Name = "_colUsername";

            // _colEventType
            resources.ApplyResources(_colEventType, "_colEventType");
            _colEventType.FieldName = "EventType";
            _colEventType.Name = "_colEventType";

            // _colFileName
            resources.ApplyResources(_colFileName, "_colFileName");
            _colFileName.FieldName = "FileName";
            _colFileName.Name = "_colFileName";

            // _colOperationStatus
            resources.ApplyResources(_colOperationStatus, "_colOperationStatus");
            _colOperationStatus.FieldName = "OperationStatus";
            _colOperationStatus.Name = "_colOperationStatus";

            // _statusLabelControl
            resources.ApplyResources(_statusLabelControl, "_statusLabelControl");
            _statusLabelControl.AutoEllipsis = true;
            _statusLabelControl.Name = "_statusLabelControl";

            // _moreInfoHyperLinkEdit
            resources.ApplyResources(_moreInfoHyperLinkEdit, "_moreInfoHyperLinkEdit");
            _moreInfoHyperLinkEdit.Name = "_moreInfoHyperLinkEdit";
            _moreInfoHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            _moreInfoHyperLinkEdit.Properties.Appearance.Font = new Font("Arial", 8.5F, FontStyle.Underline);
            _moreInfoHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            _moreInfoHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            _moreInfoHyperLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            _moreInfoHyperLinkEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            _moreInfoHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            _moreInfoHyperLinkEdit.OpenLink += MoreInfoHyperLinkEditOpenLink;

            // _statusIconEdit
            _statusIconEdit.EditValue = Resources.GreenLight;
            resources.ApplyResources(_statusIconEdit, "_statusIconEdit");
            _statusIconEdit.Name = "_statusIconEdit";
            _statusIconEdit.Properties.AllowFocused = false;
            _statusIconEdit.Properties.Appearance.BackColor = Color.Transparent;
            _statusIconEdit.Properties.Appearance.Options.UseBackColor = true;
            _statusIconEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            _statusIconEdit.Properties.ShowMenu = false;
            _statusIconEdit.Properties.SizeMode = PictureSizeMode.Zoom;

            // MainForm
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_moreInfoHyperLinkEdit);
            Controls.Add(_statusIconEdit);
            Controls.Add(_statusLabelControl);
            Controls.Add(_logGridControl);
            Controls.Add(_detailsHyperLink);
            Controls.Add(_cancelButton);
            Controls.Add(_stopButton);
            Controls.Add(_currentFileTextLabel);
            Controls.Add(_currentFileLabel);
            Controls.Add(_statusTextLabel);
            Controls.Add(_statusLabel);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "MainForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Shown += MainForm_Shown;
            FormClosing += MainForm_FormClosing;
            Resize += MainForm_Resize;
            _contextMenuStrip.ResumeLayout(false);
            ((ISupportInitialize)_detailsHyperLink.Properties).EndInit();
            ((ISupportInitialize)_logGridControl).EndInit();
            ((ISupportInitialize)_eventLogBindingSource).EndInit();
            ((ISupportInitialize)_logGridView).EndInit();
            ((ISupportInitialize)_moreInfoHyperLinkEdit.Properties).EndInit();
            ((ISupportInitialize)_statusIconEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Gets a value indicating whether it is visible.
        /// </summary>
        public bool AdditionalInfoDialogVisible
        {
            get
            {
                Logger.Info("AdditionalInfoDialogVisible get");

                ErrorDetector.Requires(_additionalInfoMessageBox != null);
                // This reads the dialog's own visibility, not this form's.
                return _additionalInfoMessageBox.Visible;
            }
        }

        /// <summary>
        /// Get or sets a state, defining if the breakbutton is enabled.
        /// </summary>
        public bool BreakButtonEnabled
        {
            get
            {
                Logger.Info("get BreakButtonEnabled");
                return _stopButton.Enabled;
            }

            set
            {
                Logger.Info("set BreakButtonEnabled");
                ToggleBreakButtonEnabled(value);
            }
        }

        /// <summary>
        /// Gets or sets a state, defining if the cancelbutton is enabled.
        /// </summary>
        public bool CancelButtonEnabled
        {
            get
            {
                Logger.Info("get CancelButtonEnabled");
                return _cancelButton.Enabled;
            }

            set
            {
                Logger.Info("set CancelButtonEnabled");
                ToggleCancelButtonEnabled(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether should try next attempt requested.
        /// </summary>
        public bool ShouldTryNextAttemptRequested
        {
            get
            {
                Logger.Info("ShouldTryNextAttemptRequested get");

                lock (_shouldTryNextAttemptLock)
                {
                    return _shouldTryNextAttemptRequested;
                }
            }

            set
            {
                Logger.Info("ShouldTryNextAttemptRequested set");

                lock (_restartOfServiceRequestedLock)
                {
                    _shouldTryNextAttemptRequested = value;
                }
            }
        }

        /// <summary>
        /// Closes the showtimer command application.
        /// </summary>
        public void CloseTransferManager()
        {
            Logger.Info("CloseTransferManager");
            // BeginInvoke only posts the close to the UI thread and returns at once, so callers on
            // worker threads never wait for the form to close. It needs the window handle to exist
            // when it is called.
            BeginInvoke(new CloseTransferManagerDelegate(CloseTransferManagerInternal));
        }

        /// <summary>
        /// Closes the showtimer command application.
        /// </summary>
        private void CloseTransferManagerInternal()
        {
            Logger.Info("CloseTransferManagerInternal");

            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);
            ErrorDetector.Requires(_applicationContext.GalraliaOnlineBackupController != null);

            // The worker monitor thread is stopped before Close, so it is no longer running when
            // FormClosing raises ShuttingDownApp.
            _applicationContext.GalraliaOnlineBackupController.StopWorkerMonitorThread();

            Close();
        }

        /// <summary>
        /// Gets cancel message, depending on the filetransfer action.
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        /// <param name="filename">
        /// The filename.
        /// </param>
        /// <returns>
        /// The cancel messge.
        /// </returns>
        private string GetCancelMessage(FileActionType action, string filename)
        {
            string message;
            switch(action)
            {
                // Any action other than Restore or Upload gets the download message.
                default:
                    message = Resources.FileDownloadCancelDescriptionString;
                    break;

                case FileActionType.Restore:
                    message = Resources.FileRestoreCancelDescriptionString;
                    break;
                
                case FileActionType.Upload:
                    message = Resources.FileBackupCancelDescriptionString;
                    break;
            }

            // The file name is inserted at {0} of the chosen resource text.
            return string.Format(CultureInfo.CurrentCulture, message, filename);
        }

        /// <summary>
        /// Canceldate button click event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        private void CancelButtonClick(object sender, EventArgs e)
        {
            Logger.Info("CancelButtonClick");
            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);

            ProgressInfo progressInfo = _applicationContext.CurrentState.CurrentProgressInfo;

            // The confirmation is asked only when a transfer with a known file name is Running or
            // Paused. In every other case CancelAction fires at once without asking.
            if ((progressInfo != null) && (progressInfo.Status != null) && (progressInfo.ActionInfo != null) && (progressInfo.ActionInfo.FileName != null)
                && ((progressInfo.Status.ProgressStatus.Equals(ProgressStatus.Running)) || (progressInfo.Status.ProgressStatus.Equals(ProgressStatus.Paused))))
            {
                // RestoreForm only posts the show. The modal message box's message loop processes
                // that post, so the owner window appears behind the question.
                RestoreForm();

                if (!MessageBox.Show(
                    this,
                    GetCancelMessage(progressInfo.ActionInfo.FileAction, progressInfo.ActionInfo.FileName),
                    Resources.ShouldCancelFileTransferString,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1).Equals(DialogResult.Yes))
                {
                    return;
                }
            }

            EventHandler<EventArgs> cancelAction;
            lock (_cancelActionLock)
            {
                cancelAction = _cancelActionHandler;
            }

            if (cancelAction != null)
            {
                // Event args are always null here, so handlers must not read e.
                cancelAction(this, null);
            }
            
            ErrorDetector.Ensures(_applicationContext != null);
            ErrorDetector.Ensures(_applicationContext.CurrentState != null);
        }

        /// <summary>
        /// Hyperlink event handler to switch the visibility of the log grid.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void DetailsHyperLinkOpenLink(object sender, OpenLinkEventArgs e)
        {
            Logger.Info("DetailsHyperLinkOpenLink");
            ErrorDetector.Requires(e != null);

            // turn visibility of details window on and off
            ToggleLogVisibility(!_detailsLogVisible);

            // The event list is requested only when the log has just been opened.
            if (_detailsLogVisible)
            {
                RefreshEventList();
            }
            
            // Marking the event handled stops the hyperlink editor from treating its text as a
            // link to start.
            e.Handled = true;
        }

        /// <summary>
        /// Refresh the displayed event list.
        /// </summary>
        private void RefreshEventList()
        {
            Logger.Info("RefreshEventList");
            
            EventHandler<EventArgs> refreshEventListAction;
            lock(_refreshEventListActionLock)
            {
                refreshEventListAction = _refreshEventListActionHandler;
            }

            if (refreshEventListAction != null) 
            {
                refreshEventListAction(this, null);
            }
        }

        /// <summary>
        /// Hyperlink event handler to open the GalraliaOnlineBackup
        /// commands tab.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void MoreInfoHyperLinkEditOpenLink(object sender, OpenLinkEventArgs e)
        {
            Logger.Info("MoreInfoHyperLinkEditOpenLink");
            ErrorDetector.Requires(e != null);

            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);

            _applicationContext.HandleMoreInfo();

            e.Handled = true;
        }

        /// <summary>
        /// Notification icon balloon tip click event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void NotifyIconBalloonTipClicked(object sender, EventArgs e)
        {
            Logger.Info("NotifyIconBalloonTipClicked");

            RestoreForm();
        }

        /// <summary>
        /// Notification icon clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void NotifyIconClick(object sender, EventArgs e)
        {
            Logger.Info("NotifyIconClick");

            ErrorDetector.Requires(e != null);
            ErrorDetector.Requires(_applicationContext != null);

            // Only mouse clicks are expected. The cast below relies on e being MouseEventArgs.
            ErrorDetector.Requires(e.GetType().Equals(typeof(MouseEventArgs)));

            ErrorDetector.Requires(_showMenuItem != null);
            ErrorDetector.Requires(_hideMenuItem != null);

            // A left click brings the window to the front. Other buttons open the context menu, so
            // its Show and Hide entries are set to match the current visibility first.
            if (((MouseEventArgs)e).Button.Equals(MouseButtons.Left))
            {
                Visible = true;
                Activate();
                return;
            }

            _showMenuItem.Enabled = !Visible;
            _hideMenuItem.Enabled = Visible;
        }

        /// <summary>
        /// Notification icon double clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void NotifyIconDoubleClick(object sender, EventArgs e)
        {
            Logger.Info("NotifyIconDoubleClick");

            // A double click toggles the window. Hiding this way shows no balloon tip.
            if (!Visible)
            {
                RestoreForm();
                return;
            }

            HideForm(false);
        }

        /// <summary>
        /// Stopbutton click event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void StopButtonClick(object sender, EventArgs e)
        {
            Logger.Info("StopButtonClick");
            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);

            EventHandler<EventArgs> pauseAction;
            lock (_pauseActionLock)
            {
                pauseAction = _pauseActionHandler;
            }

            if (pauseAction != null)
            {
                pauseAction(this, null);
            }

            ErrorDetector.Ensures(_applicationContext != null);
            ErrorDetector.Ensures(_applicationContext.CurrentState != null);
        }

        /// <summary>
        /// Cancel button clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void AdditionalInfoMessageBoxCancelButtonPressed(object sender, EventArgs e)
        {
            Logger.Info("AdditionalInfoMessageBoxCancelButtonPressed");

            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(sender.Equals(_additionalInfoMessageBox));

            EventHandler<EventArgs> infoBoxCancelButtonPressed;
            lock (_infoBoxCancelButtonPressedLock)
            {
                infoBoxCancelButtonPressed = _infoBoxCancelButtonPressedHandler;
            }

            if (infoBoxCancelButtonPressed != null)
            {
                infoBoxCancelButtonPressed(this, null);
            }
        }

        /// <summary>
        /// Retry button clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void AdditionalInfoMessageBoxRetryButtonPressed(object sender, EventArgs e)
        {
            Logger.Info("AdditionalInfoMessageBoxRetryButtonPressed");

            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(sender.Equals(_additionalInfoMessageBox));

            EventHandler<EventArgs> infoBoxRetryButtonPressed;
            lock (_infoBoxRetryButtonPressedLock)
            {
                infoBoxRetryButtonPressed = _infoBoxRetryButtonPressedHandler;
            }

            if (infoBoxRetryButtonPressed != null)
            {
                infoBoxRetryButtonPressed(this, null);
            }
        }

        /// <summary>
        /// User closed form event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void AdditionalInfoMessageBoxUserClosedForm(object sender, EventArgs e)
        {
            Logger.Info("AdditionalInfoMessageBoxUserClosedForm");

            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(sender.Equals(_additionalInfoMessageBox));

            EventHandler<EventArgs> infoBoxUserClosedForm;
            lock (_infoBoxUserClosedFormLock)
            {
                infoBoxUserClosedForm = _infoBoxUserClosedFormHandler;
            }

            if (infoBoxUserClosedForm != null)
            {
                infoBoxUserClosedForm(this, null);
            }
        }

        /// <summary>
        /// Load the position of the form from the registry.
        /// </summary>
        private void LoadSettingsFromRegistry()
        {
            Logger.Info("LoadSettingsFromRegistry");

            ErrorDetector.Requires(!_persistedLocation.IsEmpty);

            // This is the fallback kept if reading the registry throws, because the assignment
            // below is then skipped.
            _persistedLocation = new Point(Settings.Default.AdditionalInfoWindowDefLocationX, Settings.Default.AdditionalInfoWindowDefLocationY);

            try
            {
                string rootKeyName = Resources.RegistryCurrentUserBasePath;
                rootKeyName += Resources.RegistryGuiSubDir;

                int locationX = Settings.Default.MainWindowDefLocationX;
                int locationY = Settings.Default.MainWindowDefLocationY;

                // A missing key is not an error. The default location from the settings is used
                // instead.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(rootKeyName))
                {
                    if (key != null)
                    {
                        // GetValue returns the stored DWORD boxed as int. The settings default
                        // applies when the value is absent.
                        locationX = (int)key.GetValue(Resources.RegistryPosMainWindowX, Settings.Default.MainWindowDefLocationX);
                        locationY = (int)key.GetValue(Resources.RegistryPosMainWindowY, Settings.Default.MainWindowDefLocationY);
                    }
                }

                _persistedLocation = new Point(locationX, locationY);
                // The location is applied only after both values were read.
                Location = _persistedLocation;
            }
            catch (SecurityException e)
            {
                Logger.Error(e, "LoadLocationFromRegistry");
            }
            catch (IOException e)
            {
                Logger.Error(e, "LoadLocationFromRegistry");
            }
            catch (ArgumentException e)
            {
                Logger.Error(e, "LoadLocationFromRegistry");
            }
            catch (UnauthorizedAccessException e)
            {
                Logger.Error(e, "LoadLocationFromRegistry");
            }
        }

        /// <summary>
        /// Mainform is closing event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Logger.Info("MainForm_FormClosing");

            ErrorDetector.Requires(e != null);
            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);
            ErrorDetector.Requires(_applicationContext.GalraliaOnlineBackupController != null);

            // Unless an end was requested, the X button only hides the window to the tray. The
            // position is saved first so RestoreForm can put the window back in the same place.
            // Closes for other reasons, such as Windows shutting down, go on to the checks below.
            if (!_wantEndApp && e.CloseReason.Equals(CloseReason.UserClosing))
            {
                e.Cancel = true;
                SaveSettingsToRegistry();
                Visible = false;
                return;
            }

            // The user is asked to confirm only while a transfer is Running. A Paused or idle
            // state closes without a question.
            if (((_applicationContext.CurrentState.CurrentProgressInfo != null) && (_applicationContext.CurrentState.CurrentProgressInfo.Status != null)))
            {
                if (_applicationContext.CurrentState.CurrentProgressInfo.Status.ProgressStatus.Equals(ProgressStatus.Running))
                {
                    RestoreForm();
                    if (!MessageBox.Show(
                        this,
                        Resources.ShouldCloseAppWhileTransferDescriptionString,
                        Resources.ShouldCancelFileTransferString,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1).Equals(DialogResult.Yes))
                    {
                        // _wantEndApp is cleared so that a later WorkerEnding does not close the
                        // application the user chose to keep.
                        _wantEndApp = false;
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // The wait cursor covers the time the ShuttingDownApp subscribers take.
            Cursor.Current = Cursors.WaitCursor;

            // The handler is copied under its lock and invoked outside it. This keeps the null
            // check and the call on the same delegate, and a subscriber can add or remove handlers
            // without blocking on the lock.
            EventHandler<EventArgs> shuttingDownApp;
            lock (_shuttingDownAppLock)
            {
                shuttingDownApp = _shuttingDownAppHandler;
            }

            if (shuttingDownApp != null)
            {
                shuttingDownApp(this, null);
            }

            ErrorDetector.Ensures(_applicationContext != null);
            ErrorDetector.Ensures(_applicationContext.CurrentState != null);
        }

        /// <summary>
        /// Mainform is resizing event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            Logger.Info("MainForm_Resize");
        }

        /// <summary>
        /// Mainform is shown event handler.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "handle")]
        private void MainForm_Shown(object sender, EventArgs e)
        {
            Logger.Info("MainForm_Shown");

            ErrorDetector.Requires(_additionalInfoMessageBox != null);
            ErrorDetector.Requires(_applicationContext != null);

            IntPtr handle = IntPtr.Zero;
            // Reading Handle creates the dialog's window handle now, on the UI thread, before
            // Connect starts the state machine that later shows or hides the dialog.
            handle = _additionalInfoMessageBox.Handle;
            
            // NoSleepBeforeConnect and the initial NotConnectedState must be set before Connect,
            // which runs from that state.
            _applicationContext.NoSleepBeforeConnect = _force;
            _applicationContext.CurrentState = LazySingleton<NotConnectedState>.Instance;
            _applicationContext.Connect(_force);

            ErrorDetector.Ensures(_applicationContext != null);
            ErrorDetector.Ensures(_applicationContext.CurrentState != null);
        }

        /// <summary>
        /// Save the position of the form to the registry.
        /// </summary>
        private void SaveSettingsToRegistry()
        {
            Logger.Info("SaveSettingsToRegistry");

            ErrorDetector.Requires(!_persistedLocation.IsEmpty);

            try
            {
                // Saving is skipped when both coordinates are negative, for example for a
                // minimized window reported at -32000,-32000. In that case the last stored
                // position stays.
                if ((Location.X < 0) && (Location.Y < 0))
                {
                    return;
                }

                _persistedLocation = Location;

                string rootKeyName = Resources.RegistryCurrentUserBasePath;
                string subKeyName = rootKeyName + Resources.RegistryGuiSubDir;

                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKeyName))
                {
                    if (key != null)
                    {
                        key.SetValue(Resources.RegistryPosMainWindowX, _persistedLocation.X);
                        key.SetValue(Resources.RegistryPosMainWindowY, _persistedLocation.Y);
                    }
                }
            }
            catch (SecurityException e)
            {
                Logger.Error(e, "SaveLocationToRegistry");
            }
            catch (IOException e)
            {
                Logger.Error(e, "SaveLocationToRegistry");
            }
            catch (ArgumentException e)
            {
                Logger.Error(e, "SaveLocationToRegistry");
            }
            catch (ObjectDisposedException e)
            {
                Logger.Error(e, "SaveLocationToRegistry");
            }
            catch (UnauthorizedAccessException e)
            {
                Logger.Error(e, "SaveLocationToRegistry");
            }
        }

        /// <summary>
        /// Sets the gui light.
        /// </summary>
        /// <param name="guiLightColor">
        /// The guiLightColor.
        /// </param>
        private void SetGuiLight(GuiLightColor guiLightColor)
        {
            Logger.Info("SetGuiLight");
            ErrorDetector.Requires(_statusIconEdit != null);

            switch (guiLightColor)
            {
                case GuiLightColor.Green:
                    _statusIconEdit.Image = Resources.GreenLight;
                    _notifyIcon.Icon = Resources.GreenIcon;

                    return;

                case GuiLightColor.Yellow:
                    _statusIconEdit.Image = Resources.YellowLight;
                    _notifyIcon.Icon = Resources.YellowIcon;

                    return;

                case GuiLightColor.Red:
                    _statusIconEdit.Image = Resources.RedLight;
                    _notifyIcon.Icon = Resources.RedIcon;

                    return;

                case GuiLightColor.Grey:
                    _statusIconEdit.Image = Resources.GreyLight;
                    _notifyIcon.Icon = Resources.GreyIcon;

                    return;

                default:
                    // A colour without a case throws, and neither image nor icon is changed.
                    throw new InvalidEnumArgumentException(guiLightColor.ToString(), (int)guiLightColor, typeof(GuiLightColor));
            }
        }

        /// <summary>
        /// Toggles the stopbutton visibility.
        /// </summary>
        /// <param name="enabled">
        /// Button enabled?.
        /// </param>
        private void ToggleBreakButtonEnabled(bool enabled)
        {
            Logger.Info("ToggleBreakButtonEnabled");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            // The button state is changed on the UI thread. The caller does not wait for it.
            BeginInvoke(new ToggleBreakButtonEnabledDelegate(ToggleBreakButtonEnabledInternal), enabled);
        }

        /// <summary>
        /// Toggles the stopbutton visibility.
        /// </summary>
        /// <param name="enabled">
        /// Button enabled?.
        /// </param>
        private void ToggleBreakButtonEnabledInternal(bool enabled)
        {
            Logger.Info("ToggleBreakButtonEnabledInternal");

            ErrorDetector.Requires(_stopButton != null);
            ErrorDetector.Requires(_stopMenuItem != null);

            _stopButton.Enabled = enabled;
            _stopMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Toggles the cancelbutton visibility.
        /// </summary>
        /// <param name="enabled">
        /// Button enabled?.
        /// </param>
        private void ToggleCancelButtonEnabled(bool enabled)
        {
            Logger.Info("ToggleCancelButtonEnabled");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new ToggleCancelButtonEnabledDelegate(ToggleCancelButtonEnabledInternal), enabled);
        }

        /// <summary>
        /// Toggles the cancelbutton visibility.
        /// </summary>
        /// <param name="enabled">
        /// Button enabled?.
        /// </param>
        private void ToggleCancelButtonEnabledInternal(bool enabled)
        {
            Logger.Info("ToggleCancelButtonEnabledInternal");

            ErrorDetector.Requires(_cancelButton != null);
            ErrorDetector.Requires(_cancelMenuItem != null);

            _cancelButton.Enabled = enabled;
            _cancelMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Toggles the details (log) panel.
        /// </summary>
        /// <param name="visible">
        /// Panel visible state.
        /// </param>
        private void ToggleLogVisibility(bool visible)
        {
            Logger.Info("ToggleLogVisibility");

            ErrorDetector.Requires(_logGridControl != null);
            ErrorDetector.Requires(_logGridView != null);
            ErrorDetector.Requires(_detailsHyperLink != null);

            // remember visibility
            _detailsLogVisible = visible;

            // ShowingLogGrid is raised before the form grows, so subscribers can prepare data
            // before the grid appears.
            if (visible)
            {
                EventHandler<EventArgs> showingLogGrid;
                lock (_showingLogGridLock)
                {
                    showingLogGrid = _showingLogGridHandler;
                }

                if (showingLogGrid != null)
                {
                    showingLogGrid(this, null);
                }
            }

            // Grid redraws are suspended while the form height steps, and resumed after the final
            // size.
            _logGridControl.BeginUpdate();
            Size newSize = Size;

            if (visible)
            {
                // add 30 pixel to visible window
                while (newSize.Height < FormMaxHeight)
                {
                    newSize.Height += 30;
                    Size = newSize;
                }

                // sets full height of visible window
                newSize.Height = FormMaxHeight;
                Size = newSize;
            }
            else
            {
                // remove 30 pixel to hide visible window,
                while (newSize.Height > FormMinHeight)
                {
                    newSize.Height -= 30;
                    Size = newSize;
                }

                // sets minimal hight when window is hidden
                newSize.Height = FormMinHeight;
                Size = newSize;
            }

            _logGridControl.EndUpdate();
            _detailsHyperLink.Text = visible ? Resources.HideFileListString : Resources.ShowFileListString;
        }

        /// <summary>
        /// Update the grid showing a list of event which have occured since
        /// the last control process.
        /// </summary>
        /// <param name="onlineBackupEvents">
        /// The list of events.
        /// </param>
        public void SetEventLogList(ReadOnlyCollection<OnlineBackupEvent> onlineBackupEvents)
        {
            Logger.Info("SetEventLogList");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new SetEventLogListDelegate(SetEventLogListInternal), onlineBackupEvents);
        }

        /// <summary>
        /// Update the grid showing a list of event which have occured since
        /// the last control process.
        /// </summary>
        /// <param name="onlineBackupEvents">
        /// The list of events.
        /// </param>
        private void SetEventLogListInternal(ReadOnlyCollection<OnlineBackupEvent> onlineBackupEvents)
        {
            Logger.Info("SetEventLogList");

            ErrorDetector.Requires(onlineBackupEvents != null);

            // currently not visible any more?! => return..
            if (!_detailsLogVisible)
            {
                return;
            }
            
            _eventLogBindingSource.DataSource = onlineBackupEvents;
        }

        /// <summary>
        /// Sets the status of the GUI.
        /// </summary>
        /// <param name="guiStatus">
        /// The current GUI status.
        /// </param>
        /// <param name="guiErrorStatus">
        /// The current GUI error status.
        /// </param>
        /// <param name="guiLightColor">
        /// The current GUI Light color.
        /// </param>
        /// <param name="percentageDone">
        /// The current file transfer status.
        /// </param>
        /// <param name="remainingFileCount">
        /// The number of remaining files to be transferred.
        /// </param>
        /// <param name="fileName">
        /// The file filename being transferred.
        /// </param>
        public void SetStatus(GuiStatus guiStatus, GuiErrorStatus guiErrorStatus, GuiLightColor guiLightColor, float percentageDone, int remainingFileCount, string fileName)
        {
            Logger.Info("SetStatusSetStatus");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new SetStatusDelegate(SetStatusInternal), guiStatus, guiErrorStatus, guiLightColor, percentageDone, remainingFileCount, fileName);
        }

        /// <summary>
        /// Sets the status of the GUI.
        /// </summary>
        /// <param name="guiStatus">
        /// The current GUI status.
        /// </param>
        /// <param name="guiErrorStatus">
        /// The current GUI error status.
        /// </param>
        /// <param name="guiLightColor">
        /// The current GUI Light color.
        /// </param>
        /// <param name="percentageDone">
        /// The current file transfer status.
        /// </param>
        /// <param name="remainingFileCount">
        /// The number of remaining files to be transferred.
        /// </param>
        /// <param name="fileName">
        /// The file filename being transferred.
        /// </param>
        private void SetStatusInternal(GuiStatus guiStatus, GuiErrorStatus guiErrorStatus, GuiLightColor guiLightColor, float percentageDone, int remainingFileCount, string fileName)
        {
            Logger.Info("SetStatusSetStatusInternal");

            ErrorDetector.Requires(percentageDone >= 0);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);
            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(remainingFileCount >= 0);

            ErrorDetector.Requires(_statusLabelControl != null);
            ErrorDetector.Requires(_notifyIcon != null);
            ErrorDetector.Requires(_currentFileTextLabel != null);
            ErrorDetector.Requires(_detailsHyperLink != null);
            ErrorDetector.Requires(fileName != null);

            // Problem must come with a real error status, and every other status with NoError.
            if (guiStatus.Equals(GuiStatus.Problem))
            {
                ErrorDetector.Requires(!guiErrorStatus.Equals(GuiErrorStatus.NoError));
            }
            else
            {
                ErrorDetector.Requires(guiErrorStatus.Equals(GuiErrorStatus.NoError));
            }

            SetGuiLight(guiLightColor);
            
            // set window title
            SetNotifyIconText(Resources.ApplicationTitleString);

            _currentFileTextLabel.Text = fileName;
            // The stop control reads "break" by default. Only FileTransferPaused switches it to
            // "continue".
            _stopButton.Text = Resources.BreakString;
            _stopMenuItem.Text = Resources.BreakString;

            // Convert.ToInt32 rounds to the nearest whole number, with ties going to the even one.
            // So 49.5 gives 50 and 48.5 gives 48.
            int reachedPercent = Convert.ToInt32(percentageDone);
            
            switch (guiStatus)
            {
                case GuiStatus.Intermediate:
                    _statusLabelControl.Text = Resources.ExecutingString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = false;
                    _endMenuItem.Enabled = false;
                    SetNotifyIconText(Resources.ExecutingString);
                    break;

                case GuiStatus.RetryingLast:
                    _statusLabelControl.Text = Resources.RetryingLastString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(Resources.ExecutingString);
                    break;

                case GuiStatus.NotConnected:
                    _statusLabelControl.Text = Resources.NotConnectedString;
                    _moreInfoHyperLinkEdit.Text = Resources.ConnectNowString;
                    _detailsHyperLink.Enabled = false;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(Resources.NotConnectedString);
                    ShowBaloonTip(Resources.NotConnectedString, ToolTipIcon.Info, false);
                    break;

                case GuiStatus.Aborting:
                    _statusLabelControl.Text = Resources.AbortingString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(Resources.AbortingString);
                    ShowBaloonTip(Resources.AbortingString, ToolTipIcon.Info, false);
                    break;

                case GuiStatus.Closing:
                    _statusLabelControl.Text = Resources.ClosingString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = false;
                    _endMenuItem.Enabled = false;
                    SetNotifyIconText(Resources.ClosingString);
                    ShowBaloonTip(Resources.ClosingString, ToolTipIcon.Info, false);
                    break;

                case GuiStatus.Connecting:
                    _statusLabelControl.Text = Resources.ConnectingString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = false;
                    _endMenuItem.Enabled = false;
                    SetNotifyIconText(Resources.ConnectingString);
                    ShowBaloonTip(Resources.ConnectingString, ToolTipIcon.Info, false);
                    break;

                case GuiStatus.WaitingForOrders:
                    _statusLabelControl.Text = Resources.WaitingForOrdersString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(Resources.WaitingForOrdersString);
                    break;

                case GuiStatus.FileUpload:
                    _statusLabelControl.Text = Resources.FileUploadString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;
                    
                    // The suffix format depends on the remaining count. The 0 and 1 formats take
                    // only the percentage, while the default format takes the percentage and the
                    // count, for example 40 and 7.
                    switch (remainingFileCount)
                    {
                        case 0:
                            _statusLabelControl.Text += string.Format(CultureInfo.CurrentCulture, Resources.FileUploadAdditional3String, reachedPercent);
                            break;

                        case 1:
                            _statusLabelControl.Text += string.Format(CultureInfo.CurrentCulture, Resources.FileUploadAdditional2String, reachedPercent);
                            break;

                        default:
                            _statusLabelControl.Text += string.Format(CultureInfo.CurrentCulture, Resources.FileUploadAdditional1String, reachedPercent, remainingFileCount);
                            break;
                    }

                    // The tooltip shows the file name and the status on two lines, and
                    // SetNotifyIconText cuts it to the configured length.
                    SetNotifyIconText(string.Format(CultureInfo.CurrentCulture, "{0}\r\n{1}", _currentFileTextLabel.Text, _statusLabelControl.Text));
                    break;

                case GuiStatus.FileDownload:
                    _statusLabelControl.Text = Resources.DownloadInProgressString;
                    _statusLabelControl.Text += string.Format(CultureInfo.CurrentCulture, Resources.DownloadInProgressAdditionalString, reachedPercent);
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;
                    
                    SetNotifyIconText(string.Format(CultureInfo.CurrentCulture, "{0}\r\n{1}", _currentFileTextLabel.Text, _statusLabelControl.Text));
                    break;

                case GuiStatus.FileTransferPaused:
                    _statusLabelControl.Text = Resources.FileTransferPausedString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _stopButton.Text = Resources.ContinueString;
                    _stopMenuItem.Text = Resources.ContinueString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;

                    switch (remainingFileCount)
                    {
                        case 0:
                            _statusLabelControl.Text += string.Format(CultureInfo.CurrentCulture, Resources.FileUploadAdditional3String, reachedPercent);
                            break;

                        case 1:
                            _statusLabelControl.Text += string.Format(CultureInfo.CurrentCulture, Resources.FileUploadAdditional2String, reachedPercent);
                            break;

                        default:
                            _statusLabelControl.Text += string.Format(CultureInfo.CurrentCulture, Resources.FileUploadAdditional1String, reachedPercent, remainingFileCount);
                            break;
                    }

                    string notifyText = string.Format(CultureInfo.CurrentCulture, "{0}\r\n{1}", _currentFileTextLabel.Text, _statusLabelControl.Text);

                    SetNotifyIconText(notifyText);
                    // The balloon appears only if the form is hidden and balloons are switched on.
                    // See ShowBaloonTip.
                    ShowBaloonTip(notifyText, ToolTipIcon.Info, false);
                    break;

                case GuiStatus.FileTransferCanceled:
                    _statusLabelControl.Text = Resources.FileTransferCanceledString;
                    _currentFileTextLabel.Text = fileName;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(Resources.FileTransferCanceledString);
                    ShowBaloonTip(string.Format(CultureInfo.CurrentCulture, "{0}\r\n{1}", _statusLabelControl.Text, _currentFileTextLabel.Text), ToolTipIcon.Info, false);
                    break;

                case GuiStatus.Problem:
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _statusLabelControl.Text = GetGuiErrorText(guiErrorStatus);
                    _detailsHyperLink.Enabled = false;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(_statusLabelControl.Text);
                    // Problems use the error icon in the balloon.
                    ShowBaloonTip(_statusLabelControl.Text, ToolTipIcon.Error, false);
                    break;

                case GuiStatus.FileTransferFailed:
                    _statusLabelControl.Text = Resources.FileTransferFailedString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = false;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(Resources.FileTransferFailedString);
                    ShowBaloonTip(Resources.FileTransferFailedString, ToolTipIcon.Error, false);
                    break;

                case GuiStatus.FileTransferSuccessful:
                    _statusLabelControl.Text = Resources.FileTransferSuccessfulString;
                    _moreInfoHyperLinkEdit.Text = Resources.MoreInfoString;
                    _detailsHyperLink.Enabled = true;
                    _endMenuItem.Enabled = true;
                    SetNotifyIconText(Resources.FileTransferSuccessfulString);
                    ShowBaloonTip(Resources.FileTransferSuccessfulString, ToolTipIcon.Info, false);
                    break;

                default:
                    // A status without a case throws on the UI thread inside the posted call.
                    throw new InvalidEnumArgumentException(guiStatus.ToString(), (int)guiStatus, typeof(GuiStatus));
            }

            ErrorDetector.Ensures(_applicationContext != null);
            ErrorDetector.Ensures(_applicationContext.CurrentState != null);
        }

        /// <summary>
        /// Sets the notify icon text.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        private void SetNotifyIconText(string text)
        {
            Logger.Info("SetNotifyIconText");

            ErrorDetector.Requires(_notifyIcon != null);
            ErrorDetector.Requires(text != null);

            // Long text is cut so that the text plus the ellipsis string fits the configured
            // limit. For example, with a limit of 63, 60 characters are kept. The limit must be at
            // least 3.
            if (text.Length > Settings.Default.MaxLengthOfNotifyIconText)
            {
                text = text.Substring(0, Settings.Default.MaxLengthOfNotifyIconText - 3);
                text += Resources.EllipsisString;
            }

            _notifyIcon.Text = text;
        }

        /// <summary>
        /// Gets the gui error text.
        /// </summary>
        /// <param name="guiErrorStatus">
        /// The gui error status.
        /// </param>
        /// <exception cref="InvalidEnumArgumentException">
        /// Thrown for an unknown error status.
        /// </exception>
        /// <returns>
        /// The gui error text.
        /// </returns>
        private static string GetGuiErrorText(GuiErrorStatus guiErrorStatus)
        {
            Logger.Info("GetGuiErrorText");

            // Every listed error is wrapped in the same ProblemExistsString format, with the
            // specific text as {0}.
            ErrorDetector.Requires(!guiErrorStatus.Equals(GuiErrorStatus.NoError));

            string guiErrorText;
            
            switch (guiErrorStatus)
            {
                case GuiErrorStatus.NoInternetAvailable:
                    guiErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ProblemExistsString, Resources.ProblemNoConnectionToInternetString);
                    break;

                case GuiErrorStatus.ConnectionToServerFailed:
                    guiErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ProblemExistsString, Resources.ProblemNoConnectionToBackupServerString);
                    break;

                case GuiErrorStatus.CrcError:
                    guiErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ProblemExistsString, Resources.ProblemCrcErrorString);
                    break;

                case GuiErrorStatus.StoreExceeded:
                    guiErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ProblemExistsString, Resources.ProblemNoMoreStorageSpaceString);
                    break;

                case GuiErrorStatus.FileSaveError:
                    guiErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ProblemExistsString, Resources.ProblemWhileSavingFileString);
                    break;

                case GuiErrorStatus.UnknownError:
                    guiErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ProblemExistsString, Resources.UnknownErrorString);
                    break;

                case GuiErrorStatus.ActionAborted:
                    guiErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ProblemExistsString, Resources.ActionAbortedString);
                    break;

                default:
                    throw new InvalidEnumArgumentException(guiErrorStatus.ToString(), (int)guiErrorStatus, typeof(GuiErrorStatus));
            }

            return guiErrorText;
        }

        /// <summary>
        /// Toggles the visibility of the further info dialog.
        /// </summary>
        /// <param name="visible">
        /// Visible state of the further info dialog.
        /// </param>
        /// <param name="guiErrorStatus">
        /// The current error status.
        /// </param>
        public void ToggleVisibilityFurtherInfoDialog(bool visible, GuiErrorStatus guiErrorStatus)
        {
            Logger.Info("ToggleVisibilityFurtherInfoDialog");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new ToggleVisibilityFurtherInfoDialogDelegate(ToggleVisibilityFurtherInfoDialogInternal), visible, guiErrorStatus);
        }

        /// <summary>
        /// Toggles the visibility of the further info dialog.
        /// </summary>
        /// <param name="visible">
        /// Visible state of the further info dialog.
        /// </param>
        /// <param name="guiErrorStatus">
        /// The current error status.
        /// </param>
        private void ToggleVisibilityFurtherInfoDialogInternal(bool visible, GuiErrorStatus guiErrorStatus)
        {
            Logger.Info("ToggleVisibilityFurtherInfoDialog");

            if (visible)
            {
                ErrorDetector.Requires(!guiErrorStatus.Equals(GuiErrorStatus.NoError));
            }

            ErrorDetector.Requires(_additionalInfoMessageBox != null);

            // Hiding fades the dialog out only if it is shown. The error status is ignored on this
            // path.
            if (!visible)
            {
                if (_additionalInfoMessageBox.Visible)
                {
                    _additionalInfoMessageBox.FadeOutForm();
                }

                return;
            }

            switch (guiErrorStatus)
            {
                case GuiErrorStatus.ConnectionToServerFailed:
                    {
                        _additionalInfoMessageBox.ProblemText = Resources.ProblemNoConnectionToBackupServerString;
                        _additionalInfoMessageBox.AdditionalDescription = Resources.ProblemDescription2String;
                        _additionalInfoMessageBox.CriticalError = false;
                        break;
                    }

                case GuiErrorStatus.CrcError:
                    {
                        _additionalInfoMessageBox.ProblemText = Resources.ProblemCrcErrorString;
                        _additionalInfoMessageBox.AdditionalDescription = Resources.ProblemDescription3String;
                        _additionalInfoMessageBox.CriticalError = true;
                        break;
                    }

                case GuiErrorStatus.FileSaveError:
                    {
                        _additionalInfoMessageBox.ProblemText = Resources.ProblemWhileSavingFileString;
                        _additionalInfoMessageBox.AdditionalDescription = Resources.ProblemDescription5String;
                        _additionalInfoMessageBox.CriticalError = true;
                        break;
                    }

                case GuiErrorStatus.NoInternetAvailable:
                    {
                        _additionalInfoMessageBox.ProblemText = Resources.ProblemNoConnectionToInternetString;
                        _additionalInfoMessageBox.AdditionalDescription = Resources.ProblemDescription1String;
                        _additionalInfoMessageBox.CriticalError = false;
                        break;
                    }

                case GuiErrorStatus.StoreExceeded:
                    {
                        _additionalInfoMessageBox.ProblemText = Resources.ProblemNoMoreStorageSpaceString;
                        _additionalInfoMessageBox.AdditionalDescription = Resources.ProblemDescription4String;
                        _additionalInfoMessageBox.CriticalError = false;
                        break;
                    }

                case GuiErrorStatus.ActionAborted:
                    {
                        _additionalInfoMessageBox.ProblemText = Resources.FileTransferCanceledDescriptionString;
                        _additionalInfoMessageBox.AdditionalDescription = Resources.FileTransferCanceledDescriptionString;
                        _additionalInfoMessageBox.CriticalError = false;
                        break;
                    }

                case GuiErrorStatus.UnknownError:
                    {
                        _additionalInfoMessageBox.ProblemText = Resources.UnknownErrorString;
                        _additionalInfoMessageBox.AdditionalDescription = Resources.UnknownErrorDescriptionString;
                        _additionalInfoMessageBox.CriticalError = true;
                        break;
                    }

                default:
                    throw new InvalidEnumArgumentException(guiErrorStatus.ToString(), (int)guiErrorStatus, typeof(GuiErrorStatus));
            }

            // The texts are updated even if the dialog is already open. The fade-in runs only when
            // it is hidden.
            if (!_additionalInfoMessageBox.Visible)
            {
                _additionalInfoMessageBox.FadeInForm();
            }

            // The main form is activated first so that the dialog, activated last, ends up in
            // front of it.
            Activate();
            _additionalInfoMessageBox.Activate();
            
            ErrorDetector.Ensures(_additionalInfoMessageBox != null);
        }

        /// <summary>
        /// Toggles the visibility of the further info link.
        /// </summary>
        /// <param name="visible">
        /// Visible state of the further info link.
        /// </param>
        public void ToggleVisibilityFurtherInfoLink(bool visible)
        {
            Logger.Info("ToggleFurtherInfoLink");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new ToggleVisibilityFurtherInfoLinkDelegate(ToggleVisibilityFurtherInfoLinkInteral), visible);
        }

        /// <summary>
        /// Toggles the visibility of the further info link.
        /// </summary>
        /// <param name="visible">
        /// Visible state of the further info link.
        /// </param>
        private void ToggleVisibilityFurtherInfoLinkInteral(bool visible)
        {
            Logger.Info("ToggleFurtherInfoLink");

            ErrorDetector.Requires(_moreInfoHyperLinkEdit != null);

            _moreInfoHyperLinkEdit.Visible = visible;
        }

        /// <summary>
        /// End menu item clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void EndMenuItemClick(object sender, EventArgs e)
        {
            Logger.Info("EndMenuItemClick");

            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);

            EndApplication();

            ErrorDetector.Ensures(_applicationContext != null);
            ErrorDetector.Ensures(_applicationContext.CurrentState != null);
        }

        /// <summary>
        /// Ends the application internally.
        /// </summary>
        public void EndApplication()
        {
            Logger.Info("EndApplicationInternal");

            ErrorDetector.Requires(_applicationContext != null);
            ErrorDetector.Requires(_applicationContext.CurrentState != null);

            // Calls from other threads are marshalled with Invoke and wait until EndAction has run
            // on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new EndApplicationDelegate(EndApplication));
            }
            else
            {
                // The flag is set before EndAction fires, so a WorkerEnding or FormClosing
                // triggered by its handlers closes the application instead of hiding it.
                _wantEndApp = true;

                EventHandler<EventArgs> endAction;
                lock (_endActionLock)
                {
                    endAction = _endActionHandler;
                }

                if (endAction != null)
                {
                    endAction(this, null);
                }
            }
            
            ErrorDetector.Ensures(_applicationContext != null);
            ErrorDetector.Ensures(_applicationContext.CurrentState != null);
        }

        /// <summary>
        /// Hide  menu item clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void HideMenuItemClick(object sender, EventArgs e)
        {
            Logger.Info("HideMenuItemClick");

            HideForm(true);
        }

        /// <summary>
        /// Show menu item clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ShowMenuItemClick(object sender, EventArgs e)
        {
            Logger.Info("ShowMenuItemClick");

            RestoreForm();
        }

        /// <summary>
        /// Hides the form.
        /// </summary>
        /// <param name="showBaloonTip">
        /// Show optional baloon tip when form is going to hide.
        /// </param>
        internal void HideForm(bool showBaloonTip)
        {
            Logger.Info("HideForm");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new HideFormDelegate(HideFormInternal), showBaloonTip);
        }

        /// <summary>
        /// Hides the form.
        /// </summary>
        /// <param name="showBaloonTip">
        /// Show optional baloon tip when form is going to hide.
        /// </param>
        private void HideFormInternal(bool showBaloonTip)
        {
            Logger.Info("HideFormInternal");

            Hide();

            // The "hidden" balloon is shown at most once per run, and only when hiding from the
            // menu.
            if (!showBaloonTip || _dialogMinimizedAlreadyShown)
            {
                return;
            }

            ShowBaloonTip(Resources.ApplicationHiddenString, ToolTipIcon.Info, false);
            _dialogMinimizedAlreadyShown = true;
        }

        /// <summary>
        /// Restores the form.
        /// </summary>
        public void RestoreForm()
        {
            Logger.Info("RestoreForm");

            // there are some race conditions which may lead to
            // any events handerl polling this due to
            // IsHandleCreated is thread safe so we should
            // use it to find the race condition!
            if (!IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new RestoreFormDelegate(RestoreFormInternal));
        }

        /// <summary>
        /// Restores the form.
        /// </summary>
        internal void RestoreFormInternal()
        {
            Logger.Info("RestoreForm");

            // Restoring reloads the stored position, so the window reappears where it was last
            // hidden.
            LoadSettingsFromRegistry();
            Show();
        }

        /// <summary>
        /// Shows the baloon tip.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="toolTipIcon">
        /// The tool tip icon.
        /// </param>
        /// <param name="ignoreShowOnlyWhenNotVisible">
        /// The ignore only when not visible.
        /// </param>
        public void ShowBaloonTip(string text, ToolTipIcon toolTipIcon, bool ignoreShowOnlyWhenNotVisible)
        {
            Logger.Info("ShowBaloonTip");

            ErrorDetector.Requires(!toolTipIcon.Equals(ToolTipIcon.None));
            ErrorDetector.Requires(!string.IsNullOrEmpty(text));
            ErrorDetector.Requires(_notifyIcon != null);

            ErrorDetector.Requires(_baloonCheckMenuItem != null);
            ErrorDetector.Requires(Settings.Default.BaloonTipTimeToShow > 0);

            // The balloon menu check switches off all balloon tips.
            if (!_baloonCheckMenuItem.Checked)
            {
                return;
            }

            // By default a balloon appears only while the form is hidden. Passing true shows it
            // over a visible form as well.
            if ((Visible) && (!ignoreShowOnlyWhenNotVisible))
            {
                return;
            }

            _notifyIcon.BalloonTipIcon = toolTipIcon;
            _notifyIcon.BalloonTipText = text;
            // The timeout is read from the settings and must be positive.
            _notifyIcon.ShowBalloonTip(Settings.Default.BaloonTipTimeToShow);
        }

        /// <summary>
        /// Stop button menuitem clicked event handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void StopMenuItemClick(object sender, EventArgs e)
        {
            Logger.Info("StopMenuItemClick");

            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(e != null);

            // The menu entries reuse the button handlers, so both paths behave the same, including
            // the cancel confirmation.
            StopButtonClick(sender, e);
        }

        /// <summary>
        /// Fires when cancel buttonmenu item clicked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void CancelMenuItemClick(object sender, EventArgs e)
        {
            Logger.Info("CancelMenuItemClick");

            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(e != null);

            CancelButtonClick(sender, e);
        }

        /// <summary>
        /// Fires when custom display text of log grid view
        /// needs to be returned.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void LogGridViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            Logger.Info("LogGridViewCustomColumnDisplayText");

            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(sender.Equals(_logGridView));
            ErrorDetector.Requires(e != null);

            // Status cells show a user-facing name for the progress status, not the object's text.
            if (e.Column.Equals(_colOperationStatus))
            {
                // Values that are not an OperationStatus, such as null, keep the grid's default
                // text.
                OperationStatus operationStatus = e.Value as OperationStatus;
                if(operationStatus == null)
                {
                    return;
                }

                e.DisplayText = EnumToUserNameConverter.GetNameForProgressStatus(operationStatus.ProgressStatus);
                return;
            }

            // Only the status and event type columns get custom text. All other columns use their
            // normal formatting.
            if (!e.Column.Equals(_colEventType))
            {
                return;
            }

            // The event type column value must be an EventType, or the cast throws.
            e.DisplayText = EnumToUserNameConverter.GetNameForEventType((EventType)e.Value);
        }

        /// <summary>
        /// Delegate used to close command application from another thread.
        /// </summary>
        private delegate void CloseTransferManagerDelegate();

        /// <summary>
        /// Delegate used to leave application.
        /// </summary>
        private delegate void EndApplicationDelegate();

        /// <summary>
        /// Delegate used to change hide GUI.
        /// </summary>
        /// <param name="showBaloonTip">
        /// The show baloon tip.
        /// </param>
        private delegate void HideFormDelegate(bool showBaloonTip);

        /// <summary>
        /// Delegate used to change restore GUI.
        /// </summary>
        private delegate void RestoreFormDelegate();

        /// <summary>
        /// Delegate used to change status.
        /// </summary>
        /// <param name="onlineBackupEvents">
        /// The list of events to be shown in event log grid.
        /// </param>
        private delegate void SetEventLogListDelegate(ReadOnlyCollection<OnlineBackupEvent> onlineBackupEvents);

        /// <summary>
        /// Delegate used to change status.
        /// </summary>
        /// <param name="guiStatus">
        /// The gui status.
        /// </param>
        /// <param name="guiErrorStatus">
        /// The gui error status.
        /// </param>
        /// <param name="guiLightColor">
        /// The gui light color.
        /// </param>
        /// <param name="percentageDone">
        /// The percentage done.
        /// </param>
        /// <param name="remainingFileCount">
        /// The remaining file count.
        /// </param>
        /// <param name="fileName">
        /// The file name.
        /// </param>
        private delegate void SetStatusDelegate(GuiStatus guiStatus, GuiErrorStatus guiErrorStatus, GuiLightColor guiLightColor, float percentageDone, int remainingFileCount, string fileName);

        /// <summary>
        /// Delegate used to change cancelbutton state.
        /// </summary>
        /// <param name="enabled">
        /// Button visible state.
        /// </param>
        private delegate void ToggleBreakButtonEnabledDelegate(bool enabled);

        /// <summary>
        /// Delegate used to change cancelbutton state.
        /// </summary>
        /// <param name="enabled">
        /// Button visible state.
        /// </param>
        private delegate void ToggleCancelButtonEnabledDelegate(bool enabled);

        /// <summary>
        /// Delegate to toggle the visibility of the further info dialog.
        /// </summary>
        /// <param name="visible">
        /// Visibility of sub-dialog.
        /// </param>
        /// <param name="guiErrorStatus">
        /// The gui error status.
        /// </param>
        private delegate void ToggleVisibilityFurtherInfoDialogDelegate(bool visible, GuiErrorStatus guiErrorStatus);

        /// <summary>
        /// Delegate to toggle the visibility of the further info link.
        /// </summary>
        /// <param name="visible">
        /// Visibility of sub-dialog.
        /// </param>
        private delegate void ToggleVisibilityFurtherInfoLinkDelegate(bool visible);
    }
}
