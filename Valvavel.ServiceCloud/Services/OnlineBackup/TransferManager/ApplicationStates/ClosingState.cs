/*
 * Handles the state in which the transfer manager shuts down its worker session. Close stops
 * monitoring on the backup controller and ends the worker session under a wait cursor, then moves
 * the context to NotConnectedState. DoDefaultAction and EndApp both go through Close, and EndApp
 * then asks the main form to close the transfer manager. Unlike several sibling states, the
 * prohibited actions here only log an error and return without throwing, so a caller can invoke
 * them in this state without an exception.
 */
using System;
using System.Windows.Forms;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
    /// <summary>
    /// Closing State
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class ClosingState : ApplicationState
    {
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        /// <summary>
        /// Records PelneLiaException failures raised by the controller while the session is being
        /// ended.
        /// </summary>
        private static readonly IExceptionHandler ExceptionHandler = ExceptionHandlerManager.CurrentExceptionHandler;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Action Abort
        /// </summary>
        public override void Abort()
        {
            Logger.Error("Abort ProhibitedTransitionException");
        }

        /// <summary>
        /// Action Close
        /// </summary>
        public override void Close()
        {
            Logger.Info("Close");
            ErrorDetector.Requires(MainForm != null);
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

            // StopMonitoring is set before EndWorkerSession, so the session is ended with
            // monitoring already switched off.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ApplicationContext.GalraliaOnlineBackupController.StopMonitoring = true;
                ApplicationContext.GalraliaOnlineBackupController.EndWorkerSession();
            }
            catch (PelneLiaException exception)
            {
                ExceptionHandler.ProtocolException(exception);
                Logger.Error("Closing Error; switching to NotConnectedState");
            }
            finally
            {
                // Runs on success and on failure alike, so the wait cursor does not outlast this
                // call.
                Cursor.Current = Cursors.Default;
            }
            // Reached after a normal close or after a caught PelneLiaException, so both paths end
            // in NotConnectedState.
            ApplicationContext.CurrentState = LazySingleton<NotConnectedState>.Instance;
        }

        /// <summary>
        /// Action Connect
        /// </summary>
        public override void Connect()
        {
            Logger.Error("Connect ProhibitedTransitionException");
        }

        /// <summary>
        /// Action DoDefaultAction
        /// </summary>
        public override void DoDefaultAction()
        {
            Logger.Error("DoDefaultAction");
            Close();
        }

        /// <summary>
        /// HandleError
        /// </summary>
        public override void HandleError()
        {
            Logger.Error("Abort ProhibitedTransitionException");
            Logger.Info("HandleError");
            ErrorDetector.Requires(ApplicationContext != null);
            // Only the state is replaced with ErrorState; nothing is forwarded to the context.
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
        }

        /// <summary>
        /// Action RefreshUserInterface
        /// </summary>
        public override void RefreshUserInterface()
        {
            Logger.Info("RefreshUserInterface");
            ErrorDetector.Requires(MainForm != null);
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

            // Shows the Closing status with a yellow light and zero progress and queue counts.
            // Break and Cancel are disabled, and the further-info link and dialog are hidden.
            MainForm.SetStatus(GuiStatus.Closing, GuiErrorStatus.NoError, GuiLightColor.Yellow, 0, 0, string.Empty);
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
            Logger.Error("Work ProhibitedTransitionException");
        }

        /// <summary>
        /// Action RetryLast
        /// </summary>
        public override void RetryLast()
        {
            Logger.Error("RetryLast ProhibitedTransitionException");
        }

        /// <summary>
        /// Action EndApp
        /// </summary>
        public override void EndApp()
        {
            Logger.Info("RefreshUserInterface");
            ErrorDetector.Requires(MainForm != null);
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
            // Close switches the context to NotConnectedState first. The form is closed afterwards
            // through this instance's MainForm reference, which the state change does not touch.
            Close();
            MainForm.CloseTransferManager();
        }
    }
}
