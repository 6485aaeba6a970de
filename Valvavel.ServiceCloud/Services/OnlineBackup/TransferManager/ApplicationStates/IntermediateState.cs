/*
 * IntermediateState is a stateless singleton with a neutral yellow display between an error and
 * resumed work. Each operation does one of four things: it switches
 * ApplicationContext.CurrentState to another singleton state, redraws that neutral display, does
 * nothing, or throws ProhibitedTransitionException. Abort also sends the controller an Abort
 * command after switching state.
 */
using System.Diagnostics.CodeAnalysis;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
	/// <summary>
	/// Transitional state entered from ErrorState.Work, before WorkingState takes over.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	internal class IntermediateState : ApplicationState
	{
		private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Valvavel.Core.Diagnostics.Logging.Logger Logger = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();

		public override void Abort()
		{
            Logger.Info("Abort");
			ErrorDetector.Requires(ApplicationContext != null);

			// The state changes before the controller receives the abort command, so any refresh
			// that command causes shows the aborting display. The controller itself is not checked
			// for null here.
			ApplicationContext.CurrentState = LazySingleton<AbortingState>.Instance;
			ApplicationContext.GalraliaOnlineBackupController.UserOperationCommand = OperationCommand.Abort;
		}

		public override void Close()
		{
            Logger.Info("Close");
			ErrorDetector.Requires(ApplicationContext != null);

			// Only the state changes here. Unlike ErrorState.Close, this method does not call
			// ApplicationContext.Close.
			ApplicationContext.CurrentState = LazySingleton<ClosingState>.Instance;
		}

		/// <summary>
		/// The transition is refused, and CurrentState stays as it is.
		/// </summary>
		public override void Connect()
		{
            Logger.Error("Connect");
			throw new ProhibitedTransitionException();
		}

		public override void DoDefaultAction()
		{
            Logger.Error("DoDefaultAction");
			// With no work or error to act on, the default action only redraws the neutral
			// display.
			RefreshUserInterface();
		}

		public override void HandleError()
		{
            Logger.Info("HandleError");
			ErrorDetector.Requires(ApplicationContext != null);

			// A fresh error sends control back to ErrorState, which maps the controller's progress
			// info to a GUI error when it refreshes.
			ApplicationContext.CurrentState = LazySingleton<ErrorState>.Instance;
		}

		public override void HandleMoreInfo()
		{
            // No error is pending in this state, so there is no further-info dialog to open.
            Logger.Info("HandleMoreInfo");
		}

		public override void Pause()
		{
            Logger.Info("Pause");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			ApplicationContext.CurrentState = LazySingleton<PausedState>.Instance;
		}

		public override void RefreshUserInterface()
		{
            Logger.Info("RefreshUserInterface");
			ErrorDetector.Requires(MainForm != null);

			// The status carries NoError and empty text, so no file name or problem from an
			// earlier error remains on screen.
			MainForm.SetStatus(GuiStatus.Intermediate, GuiErrorStatus.NoError, GuiLightColor.Yellow, 0, 0, string.Empty);
			MainForm.BreakButtonEnabled = false;
			MainForm.CancelButtonEnabled = false;
			MainForm.ToggleVisibilityFurtherInfoLink(false);
			// The link and dialog that ErrorState may have shown are hidden while the transfer
			// restarts.
			MainForm.ToggleVisibilityFurtherInfoDialog(false, GuiErrorStatus.NoError);
		}

		public override void Work()
		{
            Logger.Info("Work");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			// Work completes the path from ErrorState.Work through this state to WorkingState.
			ApplicationContext.CurrentState = LazySingleton<WorkingState>.Instance;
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
