/*
 * Handles the state in which a session is open and the controller is waiting for orders. Work
 * reads the controller's progress status. SomethingToDo hands over to WorkingState and forwards
 * Work to the context at once, while NothingToDo and Paused keep the context idle and redraw the
 * form only when the state has just changed. Close and HandleError likewise switch the state first
 * and then forward the same action to the context. RefreshUserInterface also asks the controller
 * to refresh its event list, and Abort, Connect, Pause, RetryLast and EndApp throw
 * ProhibitedTransitionException.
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
    /// Idle State
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class IdleState : ApplicationState
    {
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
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
            // The state is switched before ApplicationContext.Close is called, so that call runs
            // with ClosingState already current.
            Logger.Info("Close");
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = LazySingleton<ClosingState>.Instance;
            ApplicationContext.Close();
        }

        /// <summary>
        /// Action Connect
        /// </summary>
        public override void Connect()
        {
            Logger.Error("Connect ProhibitedTransitionException");
            throw new ProhibitedTransitionException();
        }

        /// <summary>
        /// Action DoDefaultAction
        /// </summary>
        public override void DoDefaultAction()
        {
            Logger.Error("DoDefaultAction");
            // The default action is Work, which polls the controller's progress status.
            Work();
        }

        /// <summary>
        /// HandleError
        /// </summary>
        public override void HandleError()
        {
            Logger.Info("HandleError");
            ErrorDetector.Requires(ApplicationContext != null);
            // Same order as in Close: ErrorState is current before ApplicationContext.HandleError
            // runs.
            ApplicationContext.CurrentState = LazySingleton<ErrorState>.Instance;
            ApplicationContext.HandleError();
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
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
            // Shows the WaitingForOrders status with a green light and zero counts. The buttons
            // are disabled, and the further-info link and dialog are hidden.
            MainForm.SetStatus(GuiStatus.WaitingForOrders, GuiErrorStatus.NoError, GuiLightColor.Green, 0, 0, string.Empty);
            MainForm.BreakButtonEnabled = false;
            MainForm.CancelButtonEnabled = false;
            MainForm.ToggleVisibilityFurtherInfoLink(false);
            MainForm.ToggleVisibilityFurtherInfoDialog(false, GuiErrorStatus.NoError);

            // Refreshing the event list is the only controller call a UI refresh makes in this
            // state.
            ApplicationContext.GalraliaOnlineBackupController.RefreshEventList();
        }

        /// <summary>
        /// Action Work
        /// </summary>
        public override void Work()
        {
            Logger.Info("Work");

            ErrorDetector.Requires(ApplicationContext != null);
            // CurrentProgressInfo re-reads the controller on each access, so these checks and the
            // branch below each fetch it again.
            ErrorDetector.Requires(CurrentProgressInfo != null);
            ErrorDetector.Requires(CurrentProgressInfo.Status != null);
            // Only three statuses are accepted here; any other progress status fails this detector
            // check before the branch is reached.
            ErrorDetector.Requires(CurrentProgressInfo.Status.ProgressStatus == Galralia.Tallatix.ProgressStatus.NothingToDo ||
                                   CurrentProgressInfo.Status.ProgressStatus == Galralia.Tallatix.ProgressStatus.Paused ||
                                   CurrentProgressInfo.Status.ProgressStatus == Galralia.Tallatix.ProgressStatus.SomethingToDo);

            // For example, SomethingToDo switches to WorkingState and calls
            // ApplicationContext.Work, while NothingToDo or Paused stays in IdleState.
            if (CurrentProgressInfo.Status.ProgressStatus == Galralia.Tallatix.ProgressStatus.SomethingToDo)
            {
                ApplicationContext.CurrentState = LazySingleton<WorkingState>.Instance;
                ApplicationContext.Work();
            }
            else
            {
                // The form is redrawn only when the current state differs from LastState, so
                // repeated Work calls while already idle leave the form untouched.
                if (ApplicationContext.CurrentState != ApplicationContext.LastState)
                {
                    RefreshUserInterface();
                }
            }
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
