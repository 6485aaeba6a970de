/*
 * Handles the application while the last failed operation is retried. RetryLast redraws a yellow
 * retrying status with no progress and disabled buttons, then requests the retry by setting the
 * controller's UserOperationCommand to Retry. Work moves on to WorkingState, Pause to PausedState,
 * Close to ClosingState, and HandleError back to ErrorState. Abort, Connect and EndApp throw
 * ProhibitedTransitionException.
 */
using System.Diagnostics.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
	[SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	internal class RetryLastState : ApplicationState
	{
		private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Valvavel.Core.Diagnostics.Logging.Logger Logger = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();

		public override void Abort()
		{
            Logger.Info("Abort");
			// The context is checked before the throw, so a missing context is reported through
			// the detector first.
			ErrorDetector.Requires(ApplicationContext != null);
            
            Logger.Error("RetryLastState ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}

		public override void Close()
		{
            Logger.Info("Close");
			ErrorDetector.Requires(ApplicationContext != null);

			ApplicationContext.CurrentState = LazySingleton<ClosingState>.Instance;
		}

		public override void Connect()
		{
            Logger.Error("RetryLastState ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}

		public override void DoDefaultAction()
		{
            Logger.Error("DoDefaultAction");
			// The default action only redraws; it neither retries again nor changes state.
			RefreshUserInterface();
		}

		public override void HandleError()
		{
            Logger.Info("HandleError");
			ErrorDetector.Requires(ApplicationContext != null);

			// If the retry fails again, control goes back to ErrorState.
			ApplicationContext.CurrentState = LazySingleton<ErrorState>.Instance;
		}

		public override void HandleMoreInfo()
		{
            // Only logs; no further-info dialog is offered while retrying.
            Logger.Info("HandleMoreInfo");
		}

		public override void Pause()
		{
            Logger.Info("Pause");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			// Pausing mid-retry only switches to PausedState; no command is sent to the controller
			// here.
			ApplicationContext.CurrentState = LazySingleton<PausedState>.Instance;
		}

		public override void RefreshUserInterface()
		{
            Logger.Info("RefreshUserInterface");
			ErrorDetector.Requires(MainForm != null);

			// No transfer progress is shown during a retry, so percentage and queue count are 0
			// and the file name is empty.
			MainForm.SetStatus(GuiStatus.RetryingLast, GuiErrorStatus.NoError, GuiLightColor.Yellow, 0, 0, string.Empty);
			MainForm.BreakButtonEnabled = false;
			MainForm.CancelButtonEnabled = false;
			MainForm.ToggleVisibilityFurtherInfoLink(false);
			MainForm.ToggleVisibilityFurtherInfoDialog(false, GuiErrorStatus.NoError);
		}

		public override void Work()
		{
            Logger.Info("Work");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			// Once the controller is working again, the application moves on to the normal
			// WorkingState.
			ApplicationContext.CurrentState = LazySingleton<WorkingState>.Instance;
		}

		public override void RetryLast()
		{
            Logger.Info("RetryLast");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			RefreshUserInterface();
			// The retry is requested only through this command, after the display already shows
			// RetryingLast. ErrorState.ResetErrorHandling sets the command back to Nothing on its
			// next exit.
			ApplicationContext.GalraliaOnlineBackupController.UserOperationCommand = OperationCommand.Retry;
		}

		public override void EndApp()
		{
            Logger.Error("EndApp ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}
	}
}
