/*
 * Handles the state in which a file transfer is paused. Pause is also the default action, and it
 * only redraws the form on entry into this state, showing the paused progress with Break and
 * Cancel enabled. Work, Abort, Close and HandleError leave the state by replacing CurrentState
 * with WorkingState, AbortingState, ClosingState or ErrorState, without forwarding the action to
 * the context. Connect, RetryLast and EndApp throw ProhibitedTransitionException.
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
    /// Paused State
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class PausedState : ApplicationState
    {
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Action Abort
        /// </summary>
        public override void Abort()
        {
            Logger.Error("Abort");
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = CommonLibrary.LazySingleton<AbortingState>.Instance;
        }

        /// <summary>
        /// Action Close
        /// </summary>
        public override void Close()
        {
            Logger.Info("Close");
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = CommonLibrary.LazySingleton<ClosingState>.Instance;
        }

        /// <summary>
        /// Action Connect
        /// </summary>
        public override void Connect()
        {
            Logger.Error("Connect ProhibitedTransitionException");
            throw new CommonLibrary.StatePattern.ProhibitedTransitionException();
        }

        /// <summary>
        /// Action DoDefaultAction
        /// </summary>
        public override void DoDefaultAction()
        {
            Logger.Error("DoDefaultAction");
            // The default action is Pause, which in this state only refreshes the form.
            Pause();
        }

        /// <summary>
        /// HandleError
        /// </summary>
        public override void HandleError()
        {
            Logger.Error("HandleError ProhibitedTransitionException");
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = CommonLibrary.LazySingleton<ErrorState>.Instance;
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
            Logger.Info("Pause");
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
            // Progress info must be present because RefreshUserInterface, which may be called
            // below, reads it.
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController.CurrentProgressInfo != null);

            // Redraws only when CurrentState differs from LastState, so repeated Pause calls in
            // this state leave the form as it is.
            if (ApplicationContext.CurrentState != ApplicationContext.LastState)
            {
                RefreshUserInterface();
            }
        }

        /// <summary>
        /// Action RefreshUserInterface
        /// </summary>
        public override void RefreshUserInterface()
        {
            Logger.Info("RefreshUserInterface");
            Logger.Debug("PausedState RefreshUserInterface");
            ErrorDetector.Requires(MainForm != null);
            // Each CurrentProgressInfo access reads the controller afresh; the ActionInfo check
            // guards the file-name read below.
            ErrorDetector.Requires(CurrentProgressInfo != null);
            ErrorDetector.Requires(CurrentProgressInfo.ActionInfo != null);

            // Shows the paused status with a yellow light, the percentage done, the number of
            // files still queued and the current file name.
            MainForm.SetStatus(GuiStatus.FileTransferPaused,
                     GuiErrorStatus.NoError,
                     GuiLightColor.Yellow,
                     CurrentProgressInfo.PercentageDone,
                     CurrentProgressInfo.FilesInQueue,
                     CurrentProgressInfo.ActionInfo.FileName);

            // Break and Cancel are enabled here, unlike in the connecting, idle, closing and
            // not-connected states.
            MainForm.BreakButtonEnabled = true;
            MainForm.CancelButtonEnabled = true;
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
            // Only CurrentState changes to WorkingState; unlike IdleState.Work, no Work call is
            // forwarded to the context.
            ApplicationContext.CurrentState = CommonLibrary.LazySingleton<WorkingState>.Instance;
        }

        /// <summary>
        /// Action RetryLast
        /// </summary>
        public override void RetryLast()
        {
            Logger.Error("RetryLast ProhibitedTransitionException");
            throw new CommonLibrary.StatePattern.ProhibitedTransitionException();
        }

        /// <summary>
        /// Action EndApp
        /// </summary>
        public override void EndApp()
        {
            Logger.Error("EndApp ProhibitedTransitionException");
            throw new CommonLibrary.StatePattern.ProhibitedTransitionException();
        }
    }
}
