/*
 * Handles the state in which no worker session exists and a connection attempt is pending. Connect
 * may first wait a configured delay in 100 ms steps while pumping window messages. It then marks
 * the delay as done, switches to ConnectingState and forwards Connect(true) to the context. EndApp
 * cancels a running delay through a lock-guarded flag, and HandleMoreInfo is a second way to start
 * Connect. Close and DoDefaultAction only log, HandleError moves to ErrorState, and Abort, Pause,
 * Work and RetryLast throw ProhibitedTransitionException.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Network;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
    /// <summary>
    /// Not Connected State
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class NotConnectedState : ApplicationState
    {
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// _waitingToStartLock is held for the whole delay loop in Connect, and EndApp takes it
        /// after raising the flag in order to wait for that loop to exit. _cancelWaitingLock only
        /// guards reads and writes of the flag.
        /// </summary>
        private readonly object _cancelWaitingLock = new object();
        private readonly object _waitingToStartLock = new object();

        /// <summary>
        /// Set by EndApp and cleared by Connect when it stops the delay. A value set while no delay
        /// is running stays set until the next delayed Connect reaches its first check.
        /// </summary>
        private bool _cancelWaiting;

        /// <summary>
        /// If this flag is set then this indicates that the waiting has been cancelled.
        /// </summary>
        private bool CancelWaiting
        {
            get
            {
                Logger.Info("get CancelWaiting");
                lock (_cancelWaitingLock)
                {
                    return _cancelWaiting;
                }
            }
            set
            {
                Logger.Info("set CancelWaiting");
                lock (_cancelWaitingLock)
                {
                    _cancelWaiting = value;
                }
            }
        }

        /// <summary>
        /// Action Abort
        /// </summary>
        public override void Abort()
        {
            Logger.Error("Abort ProhibitedTransitionException");
            throw new ProhibitedTransitionException();
        }


        /// <summary>
        /// Action Close
        /// </summary>
        public override void Close()
        {
            Logger.Info("Close");
        }

        /// <summary>
        /// Action Connect
        /// </summary>
        public override void Connect()
        {
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.CurrentState != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
            // Monitoring is stopped before the delay and is not turned back on in this method.
            ApplicationContext.GalraliaOnlineBackupController.StopMonitoring = true;
            if (!ApplicationContext.NoSleepBeforeConnect)
            {
                // Integer division: a SleepPeriodBeforeStart of 3000 gives 30 steps of 100 ms, 250
                // gives 2 steps (200 ms), and any value under 100 gives no wait.
                var iterations = Settings.Default.SleepPeriodBeforeStart / 100;

                lock (_waitingToStartLock)
                {
                    for (var i = 0; i < iterations; i++)
                    {
                        // When cancelled, the flag is reset and Connect returns without switching
                        // state, so the context stays in NotConnectedState.
                        if (CancelWaiting)
                        {
                            CancelWaiting = false;
                            return;
                        }

                        // Pumping messages lets queued UI events run between the 100 ms steps, so
                        // the form stays responsive during the delay.
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
            }

            // Set once the delay has passed or been skipped. Later Connect calls then start at
            // once, and RefreshUserInterface shows the further-info link from then on.
            ApplicationContext.NoSleepBeforeConnect = true;

            // ConnectingState is made current before ApplicationContext.Connect is called, so that
            // call runs against ConnectingState.
            ApplicationContext.CurrentState = LazySingleton<ConnectingState>.Instance;
            ApplicationContext.Connect(true);
            ErrorDetector.Ensures(ApplicationContext != null);
            ErrorDetector.Ensures(ApplicationContext.CurrentState != null);
        }

        /// <summary>
        /// Action DoDefaultAction
        /// </summary>
        public override void DoDefaultAction()
        {
            Logger.Error("DoDefaultAction");
            // Do nothing
        }

        /// <summary>
        /// HandleError
        /// </summary>
        public override void HandleError()
        {
            Logger.Error("HandleError");
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = LazySingleton<ErrorState>.Instance;
        }

        /// <summary>
        /// HandleMoreInfo
        /// </summary>
        public override void HandleMoreInfo()
        {
            Logger.Info("HandleMoreInfo");
            // Starts Connect again; once NoSleepBeforeConnect is true, this skips the delay.
            Connect();
        }

        /// <summary>
        /// Action Pause
        /// </summary>
        public override void Pause()
        {
            Logger.Error("Pause ProhibitedTransitionException");
            throw new ProhibitedTransitionException();
        }

        /// <summary>
        /// Action RefreshUserInterface
        /// </summary>      
        public override void RefreshUserInterface()
        {
            Logger.Info("RefreshUserInterface");
            ErrorDetector.Requires(MainForm != null);
            MainForm.SetStatus(GuiStatus.NotConnected, GuiErrorStatus.NoError, GuiLightColor.Grey, 0, 0, string.Empty);
            MainForm.BreakButtonEnabled = false;
            MainForm.CancelButtonEnabled = false;
            // The further-info link is visible only when NoSleepBeforeConnect is true, that is,
            // after an attempt has got past the delay.
            MainForm.ToggleVisibilityFurtherInfoLink(ApplicationContext.NoSleepBeforeConnect);
            MainForm.ToggleVisibilityFurtherInfoDialog(false, GuiErrorStatus.NoError);
        }

        /// <summary>
        /// Action Work
        /// </summary>
        public override void Work()
        {
            Logger.Error("Work ProhibitedTransitionException");
            throw new ProhibitedTransitionException();
        }

        /// <summary>
        /// Action RetryLast
        /// </summary>
        public override void RetryLast()
        {
            Logger.Error("RetryLast ProhibitedTransitionException");
            throw new ProhibitedTransitionException();
        }

        /// <summary>
        /// Action EndApp
        /// </summary>
        public override void EndApp()
        {
            Logger.Error("EndApp");
            // The flag is raised first and the lock taken afterwards. From another thread this
            // blocks until Connect's loop returns or finishes. A call made on the same thread from
            // inside DoEvents does not block, because C# locks are re-entrant.
            CancelWaiting = true;
            lock (_waitingToStartLock)
            {
                // Do nothing
            }
        }
    }
}
