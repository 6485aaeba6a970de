/*
 * Drives the transfer manager while a transfer is running. Each action either hands the shared
 * ApplicationContext to another state (aborting, closing, error or paused), redraws the main form
 * from the current progress, or refuses with a ProhibitedTransitionException (connect, retry,
 * end). Work and DoDefaultAction both end in RefreshUserInterface, which pushes file name,
 * percentage and queue size to the form. Before touching the context or form, each method checks
 * it through ErrorDetector.Requires.
 */
using System;
using System.Windows.Forms;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
    /// <summary>
    /// Working State
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class WorkingState : ApplicationState
    {
        /// <summary>
        /// Both fields are static, so every WorkingState instance shares them; the detector is read
        /// once from ErrorDetectorManager when the type initializes, and later changes to
        /// CurrentErrorDetector are not picked up.
        /// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Action Abort
        /// </summary>
        public override void Abort()
        {
            Logger.Info("Abort");
            ErrorDetector.Requires(ApplicationContext != null);
            // The state changes by replacing the context's CurrentState; the Requires check must
            // come first because this line dereferences ApplicationContext.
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
            // Connecting during a running transfer is refused; the error is logged before the
            // throw, so the refusal is recorded even if the caller catches the exception.
            Logger.Error("Connect ProhibitedTransitionException");
            throw new CommonLibrary.StatePattern.ProhibitedTransitionException();
        }

        /// <summary>
        /// Action DoDefaultAction
        /// </summary>
        public override void DoDefaultAction()
        {
            Logger.Error("DoDefaultAction");
            // The default action is the same as Work, so Work's preconditions on the controller
            // apply here too.
            Work();
        }

        /// <summary>
        /// HandleError
        /// </summary>
        public override void HandleError()
        {
            // Unlike most states, this one writes no log entry on HandleError.
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = CommonLibrary.LazySingleton<ErrorState>.Instance;
        }

        /// <summary>
        /// HandleMoreInfo
        /// </summary>
        public override void HandleMoreInfo()
        {
            // Only logs, since RefreshUserInterface keeps the further-info link hidden while
            // working.
            Logger.Info("HandleMoreInfo");
        }

        /// <summary>
        /// Action Pause
        /// </summary>
        public override void Pause()
        {
            Logger.Info("Pause");
            ErrorDetector.Requires(ApplicationContext != null);
            ApplicationContext.CurrentState = CommonLibrary.LazySingleton<PausedState>.Instance;
        }

        /// <summary>
        /// Action RefreshUserInterface
        /// </summary>
        public override void RefreshUserInterface()
        {
            Logger.Info("RefreshUserInterface");
            Logger.Debug("WorkingState RefreshUserInterface");
            // All five checks run before SetStatus because each value is dereferenced below;
            // FileName must be non-null because it is shown as the current file.
            ErrorDetector.Requires(MainForm != null);
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(CurrentProgressInfo != null);
            ErrorDetector.Requires(CurrentProgressInfo.ActionInfo != null);
            ErrorDetector.Requires(CurrentProgressInfo.ActionInfo.FileName != null);
            // The upload flag chooses between the upload and download status texts.
            MainForm.SetStatus(CurrentProgressInfo.IsUpload ? GuiStatus.FileUpload : GuiStatus.FileDownload,
                                GuiErrorStatus.NoError,
                                GuiLightColor.Green,
                                CurrentProgressInfo.PercentageDone,
                                CurrentProgressInfo.FilesInQueue,
                                CurrentProgressInfo.ActionInfo.FileName);

            // Break and cancel are enabled only while paused or working.
            MainForm.BreakButtonEnabled = true;
            MainForm.CancelButtonEnabled = true;
            // The further-info link and dialog are hidden and the dialog reset to NoError, because
            // a running transfer reports no error.
            MainForm.ToggleVisibilityFurtherInfoLink(false);
            MainForm.ToggleVisibilityFurtherInfoDialog(false, GuiErrorStatus.NoError);
        }

        /// <summary>
        /// Action Work
        /// </summary>
        public override void Work()
        {
            Logger.Info("Work");
            // Work checks the controller's CurrentProgressInfo, while RefreshUserInterface checks
            // the state's own CurrentProgressInfo; both must be set for a redraw to pass.
            ErrorDetector.Requires(ApplicationContext != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
            ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController.CurrentProgressInfo != null);

            // In this state each Work call just redraws the current progress.
            RefreshUserInterface();
        }

        /// <summary>
        /// Action RetryLast
        /// </summary>
        public override void RetryLast()
        {
            Logger.Error("RetryLast ProhibitedTransitionException");
            // Retrying is refused while a transfer runs; no state is assigned, so CurrentState
            // stays WorkingState.
            throw new CommonLibrary.StatePattern.ProhibitedTransitionException();
        }

        /// <summary>
        /// Action EndApp
        /// </summary>
        public override void EndApp()
        {
            Logger.Error("EndApp ProhibitedTransitionException");
            // Ending the application directly is refused here; Close is the transition this state
            // offers for shutting down.
            throw new CommonLibrary.StatePattern.ProhibitedTransitionException();
        }
    }
}
