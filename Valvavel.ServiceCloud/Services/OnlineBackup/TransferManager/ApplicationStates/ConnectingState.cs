/*
 * Handles the state in which a fresh worker session is being established with the backup
 * controller. Connect shows the Connecting status, pauses monitoring, clears any pending user
 * command, restarts the worker session and resumes monitoring. A PelneLiaException along the way
 * sends the context back to NotConnectedState. Work moves to IdleState, Close to ClosingState and
 * HandleError to ErrorState, each only by replacing CurrentState, while Abort, Pause, RetryLast
 * and EndApp throw ProhibitedTransitionException.
 */
using System;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Network;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
    /// <summary>
    /// Connecting State
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class ConnectingState : ApplicationState
    {
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly IExceptionHandler ExceptionHandler = ExceptionHandlerManager.CurrentExceptionHandler;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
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
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = LazySingleton<ClosingState>.Instance;
        }

        /// <summary>
        /// Action Connect
        /// </summary>
        public override void Connect()
        {
            Logger.Info("Connect");
            ErrorDetector.Requires(MainForm != null);
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

            // The form is updated before the controller calls, so the Connecting status is on
            // screen while the session restarts.
            RefreshUserInterface();

            try
            {
                // Monitoring is held off for the whole restart and is turned back on only as the
                // last step, after StartWorkerSession returns.
                ApplicationContext.GalraliaOnlineBackupController.StopMonitoring = true;
                // Resetting the command to Unknown keeps a command set during an earlier session
                // from reaching the new one.
                ApplicationContext.GalraliaOnlineBackupController.UserOperationCommand = Galralia.Tallatix.OperationCommand.Unknown;
                // An already started worker session is ended before StartWorkerSession is called,
                // so repeated Connect calls each end the previous session first.
                if (ApplicationContext.GalraliaOnlineBackupController.WorkerIsStarted)
                {
                    ApplicationContext.GalraliaOnlineBackupController.EndWorkerSession();
                }
                ApplicationContext.GalraliaOnlineBackupController.StartWorkerSession();
                ApplicationContext.GalraliaOnlineBackupController.StopMonitoring = false;
            }
            catch (PelneLiaException exception)
            {
                ExceptionHandler.ProtocolException(exception);
                Logger.Error("Connection Error switching to NotConnectedState");
                ApplicationContext.CurrentState = LazySingleton<NotConnectedState>.Instance;
            }
        }

        /// <summary>
        /// Action DoDefaultAction
        /// </summary>
        public override void DoDefaultAction()
        {
            Logger.Error("DoDefaultAction");
            // The default action repeats Connect, which restarts the worker session each time.
            Connect();
        }

        /// <summary>
        /// HandleError
        /// </summary>
        public override void HandleError()
        {
            Logger.Info("HandleError");
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = LazySingleton<ErrorState>.Instance;
        }

        /// <summary>
        /// HandleMoreInfo
        /// </summary>
        public override void HandleMoreInfo()
        {
            Logger.Info("HandleMoreInfo");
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
            // Shows the Connecting status with a yellow light and zero counts. The buttons are
            // disabled, and the further-info link and dialog are hidden.
            MainForm.SetStatus(GuiStatus.Connecting, GuiErrorStatus.NoError, GuiLightColor.Yellow, 0, 0, string.Empty);
            MainForm.BreakButtonEnabled = false;
            MainForm.CancelButtonEnabled = false;
            MainForm.ToggleVisibilityFurtherInfoLink(false);
            MainForm.ToggleVisibilityFurtherInfoDialog(false, GuiErrorStatus.NoError);
        }

        /// <summary>
        /// Action Work
        /// </summary>
        public override void Work()
        {
            Logger.Info("Work");
            ErrorDetector.Requires(ApplicationContext != null);
            
            // Only CurrentState changes here; any check for pending work is left to
            // IdleState.Work.
            ApplicationContext.CurrentState = LazySingleton<IdleState>.Instance;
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
            Logger.Error("EndApp ProhibitedTransitionException");
            throw new ProhibitedTransitionException();
        }
    }
}
