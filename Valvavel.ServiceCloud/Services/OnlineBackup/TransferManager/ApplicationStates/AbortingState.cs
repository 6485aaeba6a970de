/*
 * Handles the application while a transfer abort is under way. RefreshUserInterface shows a yellow
 * aborting status with the current progress, disables the break and cancel buttons, and hides the
 * further-info link and dialog. Abort, Work and DoDefaultAction only redraw that display. Close
 * moves to ClosingState and HandleError moves to ErrorState. Connect, Pause, RetryLast and EndApp
 * throw ProhibitedTransitionException.
 */
using System.Diagnostics.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
	[SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	internal class AbortingState : ApplicationState
	{
		/// <summary>
		/// The detector is read once when the type is initialized and kept in this static readonly
		/// field.
		/// </summary>
		private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Valvavel.Core.Diagnostics.Logging.Logger Logger = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();

		public override void Abort()
		{
            Logger.Info("Abort");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController.CurrentProgressInfo != null);

			// A repeated abort request only redraws the aborting display and leaves the state
			// unchanged.
			RefreshUserInterface();
		}

		public override void Close()
		{
            Logger.Info("Close");
			ErrorDetector.Requires(ApplicationContext != null);

			// Closing is allowed during an abort; it only switches the state and does not touch
			// the form here.
			ApplicationContext.CurrentState = LazySingleton<ClosingState>.Instance;
		}

		public override void Connect()
		{
            Logger.Error("Connect ProhibitedTransitionException");
			// Connecting during an abort is refused with an exception rather than ignored. Callers
			// of these transitions have to expect it.
			throw new ProhibitedTransitionException();
		}

		public override void DoDefaultAction()
		{
            Logger.Error("DoDefaultAction");
			Abort();
		}

		public override void HandleError()
		{
            Logger.Info("HandleError");
			ErrorDetector.Requires(ApplicationContext != null);

			// An error reported during the abort moves control to ErrorState, which maps the
			// controller's status to a GUI error.
			ApplicationContext.CurrentState = LazySingleton<ErrorState>.Instance;
		}

		public override void HandleMoreInfo()
		{
            // Only logs; the further-info dialog stays hidden in this state.
            Logger.Info("HandleMoreInfo");
		}

		public override void Pause()
		{
            Logger.Error("Pause ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}

		public override void RefreshUserInterface()
		{
            Logger.Info("RefreshUserInterface");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(CurrentProgressInfo != null);
			ErrorDetector.Requires(CurrentProgressInfo.ActionInfo != null);
			ErrorDetector.Requires(CurrentProgressInfo.ActionInfo.FileName != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController.CurrentProgressInfo != null);

			// The status line takes its percentage, queue count and file name from the inherited
			// CurrentProgressInfo, which is why that object, its ActionInfo and FileName are
			// checked above.
			MainForm.SetStatus(GuiStatus.Aborting, GuiErrorStatus.NoError, GuiLightColor.Yellow, CurrentProgressInfo.PercentageDone, CurrentProgressInfo.FilesInQueue, CurrentProgressInfo.ActionInfo.FileName);
			// Both buttons are disabled so the form offers no further break or cancel while
			// aborting.
			MainForm.BreakButtonEnabled = false;
			MainForm.CancelButtonEnabled = false;
			MainForm.ToggleVisibilityFurtherInfoLink(false);
			MainForm.ToggleVisibilityFurtherInfoDialog(false, GuiErrorStatus.NoError);
		}

		public override void Work()
		{
            Logger.Error("Work ");
			// Work does not resume transfers here; it only redraws the aborting display.
			RefreshUserInterface();
		}

		public override void RetryLast()
		{
            Logger.Error("RetryLast ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}

		public override void EndApp()
		{
            Logger.Error("EndApp ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}
	}
}
