/*
 * Coordinates a file-transfer state machine between a main window and a backup controller. The
 * constructor wires window events and controller events to handlers here, then hands every shared
 * state instance this context and the window. Window actions such as End, Cancel and Pause record
 * a user command on the controller under GuiCommandLock and park the machine in IntermediateState.
 * The controller's Working reports, taken under the same lock, then move the machine on by
 * progress status and command. Entering or leaving ErrorState reroutes the controller's two
 * service-failure events between this context and ErrorState.
 */
#define CODE_ANALYSIS

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Interfaces;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Service;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
    /// <summary>
    /// Application context for the transfer states. Public methods such as Work, Pause or Connect
    /// only check their preconditions and forward to the same-named method on CurrentState. Which
    /// concrete state receives the call decides what happens, so the handlers below steer behaviour
    /// mainly by assigning CurrentState.
    /// </summary>
    [CLSCompliant(false)]
    public class OnlineBackupApplicationContext : Context<ApplicationState>, IOnlineBackupApplicationContext
    {
        /// <summary>
        /// Shared by all instances and taken once at type initialisation. Every Requires, Invariant
        /// and Ensures check in this class goes through it.
        /// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IMainForm _mainForm;
        /// <summary>
        /// Created by the constructor and never reassigned. Every delegating method checks that it
        /// is not null before and after forwarding.
        /// </summary>
        private readonly IGalraliaOnlineBackupController _galraliaOnlineBackupController;
        /// <summary>
        /// Backing delegates for the custom events below. Each is guarded by its own lock object,
        /// so adding a handler to one event never waits on another event.
        /// </summary>
        private EventHandler<EventArgs> _cryingABitErrorOccuredDelegate;
        private EventHandler<EventArgs> _errorLeavingDelegate;
        private EventHandler<EventArgs> _errorOccuringDelegate;
        private EventHandler<EventArgs> _workerEndingDelegate;
        /// <summary>
        /// Marks whether ErrorState, rather than this context, currently handles the controller's
        /// ServiceNotResponding and ServiceErrorOccured events. It is read and written through the
        /// locked ErrorStateReceivesEvents property.
        /// </summary>
        private volatile bool _errorStateReceivesEvents;
        private EventHandler<EventArgs> _ravingMadErrorOccuredDelegate;
        private EventHandler<EventArgs> _silentPrayerErrorOccuredDelegate;
        private EventHandler<EventArgs> _weepingSoftlyErrorOccuredDelegate;
        private readonly object _cryingABitErrorOccuredLock = new object();
        private readonly object _errorLeavingLock = new object();
        private readonly object _workerEndingEventLock = new object();
        private readonly object _errorOccuringLock = new object();
        private readonly object _errorStateReceivesEventsLock = new object();
        /// <summary>
        /// Serialises window commands against the controller's Working reports. It is also the
        /// monitor that MainFormEndAction pulses, and it is exposed through GuiCommandLock so other
        /// code can take the same monitor.
        /// </summary>
        private readonly object _guiCommandLock = new object();
        private readonly object _ravingMadErrorOccuredLock = new object();
        private readonly object _silentPrayerErrorOccuredLock = new object();
        private readonly object _weepingSoftlyErrorOccuredLock = new object();
        /// <summary>
        /// Starts true and is overwritten on every Connect call.
        /// </summary>
        private bool _noSleepBeforeConnect = true;

        /// <summary>
        /// With CODE_ANALYSIS defined at the top, this suppression attribute is kept in the build.
        /// The null check it refers to goes through ErrorDetector, not a plain argument check.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "Checked by ErrorDetector.Requires(mainForm != null)")]
        public OnlineBackupApplicationContext(IMainForm mainForm)
        {
            Logger.Info("OnlineBackupApplicationContext(MainForm mainForm)");
            ErrorDetector.Requires(mainForm != null);
            _mainForm = mainForm;
            // ErrorState's three info-box handlers are subscribed straight to the window, not
            // routed through this context. They therefore receive those button events no matter
            // which state is current.
            _mainForm.InfoBoxCancelButtonPressed +=
                LazySingleton<ErrorState>.Instance.AdditionalInfoMessageBoxCancelButtonPressed;
            _mainForm.InfoBoxRetryButtonPressed +=
                LazySingleton<ErrorState>.Instance.AdditionalInfoMessageBoxRetryButtonPressed;
            _mainForm.InfoBoxUserClosedForm +=
                LazySingleton<ErrorState>.Instance.AdditionalInfoMessageBoxUserClosedForm;
            // The window's remaining actions come here first. These handlers either switch state
            // and set a controller command, or pass the controller's event list to the window.
            _mainForm.ShowingLogGrid += MainFormShowingLogGrid;
            _mainForm.ShuttingDownApp += MainFormShuttingDownApp;
            _mainForm.CancelAction += MainFormCancelAction;
            _mainForm.PauseAction += MainFormPauseAction;
            _mainForm.EndAction += MainFormEndAction;
            _mainForm.RefreshEventListAction += MainFormRefreshEventListAction;
            // The controller is created here, so each context owns exactly one controller. Its
            // five events are subscribed before the states are initialised.
            _galraliaOnlineBackupController = new GalraliaOnlineBackupController();
            _galraliaOnlineBackupController.Working += GalraliaOnlineBackupWorkerWorking;
            _galraliaOnlineBackupController.ServiceErrorOccured += GalraliaOnlineBackupControllerServiceErrorOccured;
            _galraliaOnlineBackupController.ServiceNotResponding += GalraliaOnlineBackupControllerServiceNotResponding;
            _galraliaOnlineBackupController.EventListUpdated += GalraliaOnlineBackupControllerEventListUpdated;
            _galraliaOnlineBackupController.WorkerEnding += GalraliaOnlineBackupControllerWorkerEnding;
            // No initial CurrentState is assigned here. The forwarding methods require
            // CurrentState to be non-null, so a state must be set before any of them runs.
            InitOnlineBackupStates();
        }

        /// <summary>
        /// Logs and returns the value last stored by the setter or by Connect.
        /// </summary>
        public bool NoSleepBeforeConnect
        {
            get
            {
                Logger.Info("get NoSleepBeforeConnect");
                return _noSleepBeforeConnect;
            }
            set
            {
                Logger.Info("set NoSleepBeforeConnect");
                _noSleepBeforeConnect = value;
            }
        }

        /// <summary>
        /// Read-only access to the controller that the constructor created.
        /// </summary>
        public IGalraliaOnlineBackupController GalraliaOnlineBackupController
        {
            get
            {
                Logger.Info("get GalraliaOnlineBackupController");
                ErrorDetector.Requires(_galraliaOnlineBackupController != null);
                return _galraliaOnlineBackupController;
            }
        }

        /// <summary>
        /// Every read and write takes _errorStateReceivesEventsLock, which keeps the test-then-set
        /// in ToggleEventHandler consistent with concurrent reads.
        /// </summary>
        private bool ErrorStateReceivesEvents
        {
            get
            {
                Logger.Info("get ErrorStateReceivesEvents");
                lock (_errorStateReceivesEventsLock)
                {
                    return _errorStateReceivesEvents;
                }
            }
            set
            {
                Logger.Info("set ErrorStateReceivesEvents");
                lock (_errorStateReceivesEventsLock)
                {
                    _errorStateReceivesEvents = value;
                }
            }
        }

        /// <summary>
        /// Both accessors log and defer storage to the base Context. The setter also reroutes error
        /// events and refreshes the user interface.
        /// </summary>
        public override ApplicationState CurrentState
        {
            get
            {
                Logger.Info("get CurrentState");
                Logger.Debug("get CurrentState " + base.CurrentState);
                return base.CurrentState;
            }
            set
            {
                Logger.Info("set CurrentState");
                Logger.Debug("set CurrentState " + value);
                // Runs before the base value changes. ErrorOccuring or ErrorLeaving subscribers
                // therefore still see the previous state as CurrentState while they are raised.
                ToggleEventHandler(value == LazySingleton<ErrorState>.Instance);
                base.CurrentState = value;
                // LastState comes from the base Context. RefreshUserInterface runs only when it
                // differs from the state just set, so assigning the same state again does not
                // redraw.
                if (CurrentState != LastState)
                {
                    RefreshUserInterface();
                }
            }
        }

        /// <summary>
        /// Lets states and other callers lock the same monitor that the window handlers and the
        /// Working handler use.
        /// </summary>
        public object GuiCommandLock
        {
            get { return _guiCommandLock; }
        }

        /// <summary>
        /// Custom add and remove accessors keep the delegate field under its own lock. The raise
        /// helpers copy the field under that lock and invoke the copy outside it.
        /// </summary>
        public virtual event EventHandler<EventArgs> CryingABitErrorOccured
        {
            add
            {
                Logger.Info("CryingABitErrorOccured add");
                lock (_cryingABitErrorOccuredLock)
                {
                    _cryingABitErrorOccuredDelegate += value;
                }
            }
            remove
            {
                Logger.Info("CryingABitErrorOccured remove");
                lock (_cryingABitErrorOccuredLock)
                {
                    _cryingABitErrorOccuredDelegate -= value;
                }
            }
        }

        public virtual event EventHandler<EventArgs> ErrorLeaving
        {
            add
            {
                Logger.Info("ErrorLeaving add");
                lock (_errorLeavingLock)
                {
                    _errorLeavingDelegate += value;
                }
            }
            remove
            {
                Logger.Info("ErrorLeaving remove");
                lock (_errorLeavingLock)
                {
                    _errorLeavingDelegate -= value;
                }
            }
        }

        public virtual event EventHandler<EventArgs> WorkerEnding
        {
            add
            {
                Logger.Info("WorkerThreadEnding add");
                lock (_workerEndingEventLock)
                {
                    _workerEndingDelegate += value;
                }
            }
            remove
            {
                Logger.Info("WorkerThreadEnding remove");
                lock (_workerEndingEventLock)
                {
                    _workerEndingDelegate -= value;
                }
            }
        }

        public virtual event EventHandler<EventArgs> ErrorOccuring
        {
            add
            {
                Logger.Info("ErrorOccuring add");
                lock (_errorOccuringLock)
                {
                    _errorOccuringDelegate += value;
                }
            }
            remove
            {
                Logger.Info("ErrorOccuring remove");
                lock (_errorOccuringLock)
                {
                    _errorOccuringDelegate -= value;
                }
            }
        }

        public virtual event EventHandler<EventArgs> RavingMadErrorOccured
        {
            add
            {
                Logger.Info("RavingMadErrorOccured add");
                lock (_ravingMadErrorOccuredLock)
                {
                    _ravingMadErrorOccuredDelegate += value;
                }
            }
            remove
            {
                Logger.Info("RavingMadErrorOccured remove");
                lock (_ravingMadErrorOccuredLock)
                {
                    _ravingMadErrorOccuredDelegate -= value;
                }
            }
        }

        public virtual event EventHandler<EventArgs> SilentPrayerErrorOccured
        {
            add
            {
                Logger.Info("SilentPrayerErrorOccured add");
                lock (_silentPrayerErrorOccuredLock)
                {
                    _silentPrayerErrorOccuredDelegate += value;
                }
            }
            remove
            {
                Logger.Info("SilentPrayerErrorOccured remove");
                lock (_silentPrayerErrorOccuredLock)
                {
                    _silentPrayerErrorOccuredDelegate -= value;
                }
            }
        }

        public virtual event EventHandler<EventArgs> WeepingSoftlyErrorOccured
        {
            add
            {
                Logger.Info("WeepingSoftlyErrorOccured add");
                lock (_weepingSoftlyErrorOccuredLock)
                {
                    _weepingSoftlyErrorOccuredDelegate += value;
                }
            }
            remove
            {
                Logger.Info("WeepingSoftlyErrorOccured remove");
                lock (_weepingSoftlyErrorOccuredLock)
                {
                    _weepingSoftlyErrorOccuredDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Same pattern as the other forwarding methods below: check that a state and the
        /// controller exist, call the state, then recheck the window and the controller.
        /// </summary>
        public void Abort()
        {
            Logger.Info("Abort");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.Abort();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        public void Close()
        {
            Logger.Info("Close");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.Close();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        public void EndApp()
        {
            Logger.Info("EndApp");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.EndApp();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        /// <summary>
        /// The flag is stored before CurrentState.Connect runs, so any read of NoSleepBeforeConnect
        /// during that call sees the caller's value.
        /// </summary>
        public void Connect(bool noSleepBeforeConnect)
        {
            Logger.Info("Connect");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            _noSleepBeforeConnect = noSleepBeforeConnect;
            CurrentState.Connect();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        public void HandleError()
        {
            Logger.Info("HandleError");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.HandleError();
            ErrorDetector.Invariant(_mainForm != null);
            // HandleError and HandleMoreInfo additionally check that the state call did not leave
            // CurrentState null.
            ErrorDetector.Ensures(CurrentState != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        public void HandleMoreInfo()
        {
            Logger.Info("HandleMoreInfo");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.HandleMoreInfo();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(CurrentState != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        public void Pause()
        {
            Logger.Info("Pause");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.Pause();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        /// <summary>
        /// Also called from the CurrentState setter whenever the state actually changes.
        /// </summary>
        public void RefreshUserInterface()
        {
            Logger.Info("RefreshUserInterface");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.RefreshUserInterface();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        public void RetryLast()
        {
            Logger.Info("RetryLast");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.RetryLast();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        public void Work()
        {
            Logger.Info("Work");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            CurrentState.Work();
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        /// <summary>
        /// Each state type is reached through LazySingleton. The Requires block checks that every
        /// instance exists before any is changed.
        /// </summary>
        protected void InitOnlineBackupStates()
        {
            Logger.Info("InitOnlineBackupStates");
            ErrorDetector.Requires(LazySingleton<AbortingState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<ClosingState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<ConnectingState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<IdleState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<NotConnectedState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<PausedState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<WorkingState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<ErrorState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<IntermediateState>.Instance != null);
            ErrorDetector.Requires(LazySingleton<RetryLastState>.Instance != null);
            ErrorDetector.Requires(_mainForm != null);
            // The assignments below point every state instance at this context and this window.
            // The instances are shared, so whichever context ran this method last is the one they
            // refer to.
            LazySingleton<AbortingState>.Instance.ApplicationContext = this;
            LazySingleton<ClosingState>.Instance.ApplicationContext = this;
            LazySingleton<ConnectingState>.Instance.ApplicationContext = this;
            LazySingleton<IdleState>.Instance.ApplicationContext = this;
            LazySingleton<NotConnectedState>.Instance.ApplicationContext = this;
            LazySingleton<PausedState>.Instance.ApplicationContext = this;
            LazySingleton<WorkingState>.Instance.ApplicationContext = this;
            LazySingleton<ErrorState>.Instance.ApplicationContext = this;
            LazySingleton<IntermediateState>.Instance.ApplicationContext = this;
            LazySingleton<RetryLastState>.Instance.ApplicationContext = this;
            LazySingleton<AbortingState>.Instance.MainForm = _mainForm;
            LazySingleton<ClosingState>.Instance.MainForm = _mainForm;
            LazySingleton<ConnectingState>.Instance.MainForm = _mainForm;
            LazySingleton<IdleState>.Instance.MainForm = _mainForm;
            LazySingleton<NotConnectedState>.Instance.MainForm = _mainForm;
            LazySingleton<PausedState>.Instance.MainForm = _mainForm;
            LazySingleton<WorkingState>.Instance.MainForm = _mainForm;
            LazySingleton<ErrorState>.Instance.MainForm = _mainForm;
            LazySingleton<IntermediateState>.Instance.MainForm = _mainForm;
            LazySingleton<RetryLastState>.Instance.MainForm = _mainForm;
            // These comparisons read each Instance twice and compare the results.
            ErrorDetector.Invariant(LazySingleton<AbortingState>.Instance == LazySingleton<AbortingState>.Instance);
            ErrorDetector.Invariant(LazySingleton<ClosingState>.Instance == LazySingleton<ClosingState>.Instance);
            ErrorDetector.Invariant(LazySingleton<ConnectingState>.Instance == LazySingleton<ConnectingState>.Instance);
            ErrorDetector.Invariant(LazySingleton<IdleState>.Instance == LazySingleton<IdleState>.Instance);
            ErrorDetector.Invariant(LazySingleton<NotConnectedState>.Instance ==
                                    LazySingleton<NotConnectedState>.Instance);
            ErrorDetector.Invariant(LazySingleton<PausedState>.Instance == LazySingleton<PausedState>.Instance);
            ErrorDetector.Invariant(LazySingleton<WorkingState>.Instance == LazySingleton<WorkingState>.Instance);
            ErrorDetector.Invariant(LazySingleton<ErrorState>.Instance == LazySingleton<ErrorState>.Instance);
            ErrorDetector.Invariant(LazySingleton<IntermediateState>.Instance ==
                                    LazySingleton<IntermediateState>.Instance);
            ErrorDetector.Invariant(LazySingleton<RetryLastState>.Instance == LazySingleton<RetryLastState>.Instance);
        }

        /// <summary>
        /// Only asks the controller to refresh. The refreshed list reaches the window later through
        /// the EventListUpdated handler.
        /// </summary>
        private void MainFormRefreshEventListAction(object sender, EventArgs e)
        {
            Logger.Info("MainFormRefreshEventListAction");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            // Each window handler accepts only events raised by the window it was given.
            ErrorDetector.Requires(_mainForm == sender);
            _galraliaOnlineBackupController.RefreshEventList();
        }

        /// <summary>
        /// Handles the window's End action, choosing between ending at once and asking the running
        /// worker to end.
        /// </summary>
        private void MainFormEndAction(object sender, EventArgs e)
        {
            Logger.Info("MainFormEndAction");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            ErrorDetector.Requires(_mainForm == sender);
            // Held so that the command and the state change cannot interleave with a Working
            // report in progress.
            lock (_guiCommandLock)
            {
                // With no connection there is no worker to stop. NotConnectedState.EndApp runs and
                // the window is closed at once. In every other state the End command is left for
                // the worker to act on.
                if (CurrentState == LazySingleton<NotConnectedState>.Instance)
                {
                    LazySingleton<NotConnectedState>.Instance.EndApp();
                    _mainForm.CloseTransferManager();
                }
                else
                {
                    // IntermediateState holds the machine while the controller picks up the End
                    // command. A later Working report with status Running, for example, then maps
                    // End to Close.
                    CurrentState = LazySingleton<IntermediateState>.Instance;
                    _galraliaOnlineBackupController.UserOperationCommand = OperationCommand.End;
                    // A worker that an open problem dialog holds (ErrorState waits for the user's
                    // answer) takes the End command too.
                    System.Threading.Monitor.Pulse(_guiCommandLock);
                }
            }
        }

        /// <summary>
        /// Cancel records the Abort command. The state reached afterwards depends on the next
        /// Working report, for example AllDone with Abort goes to IdleState and then Work.
        /// </summary>
        private void MainFormCancelAction(object sender, EventArgs e)
        {
            Logger.Info("MainFormShowingLogGrid");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            ErrorDetector.Requires(_mainForm == sender);
            lock (_guiCommandLock)
            {
                CurrentState = LazySingleton<IntermediateState>.Instance;
                _galraliaOnlineBackupController.UserOperationCommand = OperationCommand.Abort;
            }
        }

        /// <summary>
        /// Pause and resume share one window action; TogglePause flips the command.
        /// </summary>
        private void MainFormPauseAction(object sender, EventArgs e)
        {
            Logger.Info("MainFormPauseAction");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            ErrorDetector.Requires(_mainForm == sender);
            lock (_guiCommandLock)
            {
                CurrentState = LazySingleton<IntermediateState>.Instance;
                TogglePause();
            }
        }

        /// <summary>
        /// Pushes the controller's current event collection into the window when the log grid is
        /// shown.
        /// </summary>
        private void MainFormShowingLogGrid(object sender, EventArgs e)
        {
            Logger.Info("MainFormShowingLogGrid");
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            ErrorDetector.Requires(_mainForm == sender);
            _mainForm.SetEventLogList(_galraliaOnlineBackupController.OnlineBackupEvents);
        }

        /// <summary>
        /// Records the End command on shutdown without taking GuiCommandLock and without pulsing
        /// any waiter, unlike MainFormEndAction.
        /// </summary>
        private void MainFormShuttingDownApp(object sender, EventArgs e)
        {
            Logger.Info("MainFormShowingLogGrid");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            ErrorDetector.Requires(_mainForm == sender);
            CurrentState = LazySingleton<IntermediateState>.Instance;
            _galraliaOnlineBackupController.UserOperationCommand = OperationCommand.End;
        }

        /// <summary>
        /// Raised by the controller when its worker stops. The machine returns to NotConnectedState
        /// before WorkerEnding subscribers are told.
        /// </summary>
        private void GalraliaOnlineBackupControllerWorkerEnding(object sender, EventArgs e)
        {
            Logger.Info("GalraliaOnlineBackupControllerWorkerEnding");
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            CurrentState = LazySingleton<NotConnectedState>.Instance;
            Logger.Info("FireErrorLeavingEvent");
            EventHandler<EventArgs> handler;
            // The delegate is copied under its lock and invoked outside it. A handler that
            // unsubscribes therefore cannot deadlock, and the null check applies to the same copy
            // that is called.
            lock (_workerEndingEventLock)
            {
                handler = _workerEndingDelegate;
            }
            if (handler != null)
            {
                // Subscribers receive this context as sender and a null event argument.
                handler(this, null);
            }
        }

        /// <summary>
        /// Forwards the controller's updated event collection to the window.
        /// </summary>
        private void GalraliaOnlineBackupControllerEventListUpdated(object sender, EventArgs e)
        {
            Logger.Info("GalraliaOnlineBackupControllerEventListUpdated");
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_mainForm != null);
            _mainForm.SetEventLogList(_galraliaOnlineBackupController.OnlineBackupEvents);
        }

        /// <summary>
        /// Only reached while this context, not ErrorState, is subscribed. ToggleEventHandler
        /// removes this handler once ErrorState takes over.
        /// </summary>
        private void GalraliaOnlineBackupControllerServiceErrorOccured(object sender, EventArgs e)
        {
            Logger.Info("GalraliaOnlineBackupControllerServiceErrorOccured");
            ErrorDetector.Requires(_galraliaOnlineBackupController == sender);
            // Checks that the error state is not already handling the controller's events.
            ErrorDetector.Requires(!ErrorStateReceivesEvents);
            ErrorDetector.Requires(LazySingleton<ErrorState>.Instance == LazySingleton<ErrorState>.Instance);
            lock (_guiCommandLock)
            {
                // Assigning ErrorState calls ToggleEventHandler(true). That moves both service
                // events to ErrorState and raises ErrorOccuring, all while GuiCommandLock is held.
                CurrentState = LazySingleton<ErrorState>.Instance;
            }
            ErrorDetector.Ensures(CurrentState != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        private void GalraliaOnlineBackupControllerServiceNotResponding(object sender, EventArgs e)
        {
            Logger.Info("GalraliaOnlineBackupControllerServiceNotResponding");
            ErrorDetector.Requires(_galraliaOnlineBackupController == sender);
            ErrorDetector.Requires(!ErrorStateReceivesEvents);
            // Unlike a service error, a missing response does not change CurrentState here;
            // ErrorState's own handler deals with it.
            LazySingleton<ErrorState>.Instance.GalraliaOnlineBackupControllerServiceNotResponding(sender, e);
            ErrorDetector.Ensures(CurrentState != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        /// <summary>
        /// Central dispatcher for controller progress. It chooses the next state method from the
        /// reported ProgressStatus and the user's latest command.
        /// </summary>
        private void GalraliaOnlineBackupWorkerWorking(object sender, EventArgs e)
        {
            Logger.Info("GalraliaOnlineBackupWorkerWorking");
            ErrorDetector.Requires(_galraliaOnlineBackupController == sender);
            ErrorDetector.Requires(_galraliaOnlineBackupController.CurrentProgressInfo != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController.CurrentProgressInfo.Status != null);
            // Held for the whole dispatch so a window command cannot change UserOperationCommand
            // between the check and the switch. The monitor is re-entrant, so state methods that
            // set CurrentState inside it do not block.
            lock (_guiCommandLock)
            {
                // Reports made while the controller still runs an older command are dropped. For
                // example, after the user presses Pause, UserOperationCommand is Pause while
                // CurrentOperationCommand may still be Work, and the report is ignored until the
                // two match.
                if (_galraliaOnlineBackupController.CurrentOperationCommand != _galraliaOnlineBackupController.UserOperationCommand)
                {
                    return;
                }
                switch (_galraliaOnlineBackupController.CurrentProgressInfo.Status.ProgressStatus)
                {
                    // The whole batch finished. Work, Pause and Abort all settle back through
                    // Work(); End and RetryLast keep their own paths.
                    case ProgressStatus.AllDone:
                        Logger.Debug("GalraliaOnlineBackupWorkerWorking AllDone");
                        switch (_galraliaOnlineBackupController.UserOperationCommand)
                        {
                            case OperationCommand.Work:
                            case OperationCommand.Pause:
                            case OperationCommand.Abort:
                                // ErrorState is kept as it is. Otherwise the machine drops to
                                // IdleState first, so the following Work() goes to IdleState.Work.
                                if (CurrentState != LazySingleton<ErrorState>.Instance)
                                {
                                    CurrentState = LazySingleton<IdleState>.Instance;
                                }
                                Work();
                                break;
                            // After a finished batch, End closes the application through EndApp.
                            // During an unfinished batch the same command maps to Close instead.
                            case OperationCommand.End:
                                EndApp();
                                break;
                            case OperationCommand.RetryLast:
                                RetryLast();
                                break;
                            default:
                                throw new InvalidEnumArgumentException(_galraliaOnlineBackupController.UserOperationCommand.ToString(), (int)
                                    _galraliaOnlineBackupController.UserOperationCommand,
                                    typeof(OperationCommand));
                        }
                        break;
                    // A transfer runs or is paused, or the batch stopped early. The state follows whatever
                    // command the user gave.
                    case ProgressStatus.Running:
                    case ProgressStatus.Paused:
                    case ProgressStatus.AllCanceled:
                    case ProgressStatus.CanceledDueToError:
                        switch (_galraliaOnlineBackupController.UserOperationCommand)
                        {
                            case OperationCommand.Pause:
                                Pause();
                                break;
                            case OperationCommand.Work:
                                Work();
                                break;
                            case OperationCommand.Abort:
                                Abort();
                                break;
                            // While a transfer is still active or stopped early, End closes the
                            // transfer through Close rather than EndApp.
                            case OperationCommand.End:
                                Close();
                                break;
                            case OperationCommand.RetryLast:
                                RetryLast();
                                break;
                            default:
                                throw new InvalidEnumArgumentException(_galraliaOnlineBackupController.UserOperationCommand.ToString(), (int)
                                    _galraliaOnlineBackupController.UserOperationCommand,
                                    typeof(OperationCommand));
                        }
                        break;

                    // Only AllDone, Running, Paused, AllCanceled and CanceledDueToError are expected
                    // here. Any other status throws.
                    default:
                        throw new InvalidEnumArgumentException(
                            _galraliaOnlineBackupController.CurrentProgressInfo.Status.ProgressStatus.ToString(), (int)
                                _galraliaOnlineBackupController.CurrentProgressInfo.Status.ProgressStatus, typeof(ProgressStatus));
                }
            }
        }

        /// <summary>
        /// Switches which object handles ServiceNotResponding and ServiceErrorOccured. It is called
        /// with true only when ErrorState is being entered, and with false otherwise.
        /// </summary>
        private void ToggleEventHandler(bool toggleToErrorState)
        {
            Logger.Info("GalraliaOnlineBackupWorkerWorking");
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            // Requesting the current mode again does nothing. This keeps handlers from being
            // subscribed twice and the two events from being raised for a state change that does
            // not move into or out of ErrorState.
            if (ErrorStateReceivesEvents == toggleToErrorState)
            {
                return;
            }
            // The flag is set before the handlers are swapped. The
            // Requires(!ErrorStateReceivesEvents) checks in the context's own handlers then refuse
            // events from the moment the switch starts.
            ErrorStateReceivesEvents = toggleToErrorState;
            if (toggleToErrorState)
            {
                // Each event has this context's handler removed and ErrorState's handler added, so
                // exactly one of the two receives it.
                _galraliaOnlineBackupController.ServiceNotResponding -= GalraliaOnlineBackupControllerServiceNotResponding;
                _galraliaOnlineBackupController.ServiceNotResponding +=
                    LazySingleton<ErrorState>.Instance.GalraliaOnlineBackupControllerServiceNotResponding;
                _galraliaOnlineBackupController.ServiceErrorOccured -= GalraliaOnlineBackupControllerServiceErrorOccured;
                _galraliaOnlineBackupController.ServiceErrorOccured +=
                    LazySingleton<ErrorState>.Instance.GalraliaOnlineBackupControllerServiceErrorOccured;
                // Subscribers learn of the error while CurrentState still holds the previous
                // state, because the setter stores ErrorState only after this returns.
                FireErrorOccuringEvent();
                return;
            }
            // Leaving ErrorState reverses the swap, restores this context's handlers and raises
            // ErrorLeaving.
            _galraliaOnlineBackupController.ServiceNotResponding -=
                LazySingleton<ErrorState>.Instance.GalraliaOnlineBackupControllerServiceNotResponding;
            _galraliaOnlineBackupController.ServiceNotResponding += GalraliaOnlineBackupControllerServiceNotResponding;
            _galraliaOnlineBackupController.ServiceErrorOccured -=
                LazySingleton<ErrorState>.Instance.GalraliaOnlineBackupControllerServiceErrorOccured;
            _galraliaOnlineBackupController.ServiceErrorOccured += GalraliaOnlineBackupControllerServiceErrorOccured;
            FireErrorLeavingEvent();
        }

        /// <summary>
        /// Only changes the requested command. The state follows when the next Working report whose
        /// command matches arrives.
        /// </summary>
        private void TogglePause()
        {
            Logger.Info("TogglePause");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            // Pause becomes Work; any other command, such as Work, Abort, End or RetryLast,
            // becomes Pause.
            _galraliaOnlineBackupController.UserOperationCommand =
                _galraliaOnlineBackupController.UserOperationCommand == OperationCommand.Pause
                    ? OperationCommand.Work
                    : OperationCommand.Pause;
            ErrorDetector.Invariant(_mainForm != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupController != null);
        }

        /// <summary>
        /// Raises ErrorLeaving to subscribers with this context as sender and a null event
        /// argument. ToggleEventHandler calls it when ErrorState is left.
        /// </summary>
        internal void FireErrorLeavingEvent()
        {
            Logger.Info("FireErrorLeavingEvent");
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            EventHandler<EventArgs> handler;
            // Same copy-under-lock pattern as the other raise paths, so subscribers run outside
            // _errorLeavingLock.
            lock (_errorLeavingLock)
            {
                handler = _errorLeavingDelegate;
            }
            if (handler != null)
            {
                handler(this, null);
            }
        }

        /// <summary>
        /// Raises ErrorOccuring when ErrorState is entered, passing this context as sender and a
        /// null event argument.
        /// </summary>
        internal void FireErrorOccuringEvent()
        {
            Logger.Info("FireErrorOccuringEvent");
            ErrorDetector.Requires(CurrentState != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            EventHandler<EventArgs> handler;
            lock (_errorOccuringLock)
            {
                handler = _errorOccuringDelegate;
            }
            if (handler != null)
            {
                handler(this, null);
            }
        }
    }
}
