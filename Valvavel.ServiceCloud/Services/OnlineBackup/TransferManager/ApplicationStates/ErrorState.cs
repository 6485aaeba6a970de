/*
 * Shows and resolves errors reported by the backup controller. MapErrorToGuiErrorStatus turns the
 * controller's progress and error status into a GuiErrorStatus. RefreshUserInterface uses that
 * value to choose the status, the light colour, and whether the further-info link and dialog
 * appear. For storage, CRC and file-save errors, the refresh then blocks on
 * ApplicationContext.GuiCommandLock until the dialog's cancel or retry handler pulses it. The
 * transitions Abort, Pause, Work and RetryLast are ignored while the additional-info dialog is
 * visible. Otherwise they call ResetErrorHandling before setting the next state. UserClosedInfoBox
 * is read and written under its own lock.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates
{
	[SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	internal class ErrorState : ApplicationState
	{
		private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Valvavel.Core.Diagnostics.Logging.Logger Logger = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Guards only _userClosedInfoBox and is separate from ApplicationContext.GuiCommandLock,
		/// so the flag can be read while RefreshUserInterface holds that lock.
		/// </summary>
		private readonly object _userClosedInfoBoxLock = new object();
		/// <summary>
		/// Set when the user closes the info dialog. It then stops refreshes from reopening the
		/// dialog for network, store, CRC and file-save errors, though not for UnknownError.
		/// HandleMoreInfo and ResetErrorHandling clear it.
		/// </summary>
		private bool _userClosedInfoBox;

		public bool UserClosedInfoBox
		{
			get
			{
                Logger.Info("UserClosedInfoBox get");
				lock (_userClosedInfoBoxLock)
				{
					return _userClosedInfoBox;
				}
			}
			set
			{
                Logger.Info("UserClosedInfoBox set");
				lock (_userClosedInfoBoxLock)
				{
					_userClosedInfoBox = value;
				}
			}
		}

		public override void Abort()
		{
            Logger.Error("Abort ProhibitedTransitionException");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);

			// While the additional-info dialog is open the request is dropped silently. Only after
			// it closes are error settings reset and AbortingState entered.
			if (MainForm.AdditionalInfoDialogVisible) return;
			ResetErrorHandling();
			ApplicationContext.CurrentState = LazySingleton<AbortingState>.Instance;
		}

		public override void Close()
		{
            Logger.Info("Close");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);

			ResetErrorHandling();
			ApplicationContext.CurrentState = LazySingleton<ClosingState>.Instance;
			// ResetErrorHandling runs first, so the controller's command is back to Nothing. This
			// is the only exit here that also shuts the context down itself, after switching to
			// ClosingState.
			ApplicationContext.Close();
		}

		public override void Connect()
		{
            Logger.Error("Connect ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}

		public override void DoDefaultAction()
		{
            Logger.Error("DoDefaultAction");
			// The default action re-runs error handling, which in this state just redraws the
			// error display.
			HandleError();
		}

		public override void HandleError()
		{
            Logger.Info("HandleError");
			RefreshUserInterface();
		}

		public override void HandleMoreInfo()
		{
            Logger.Info("HandleMoreInfo");
			ErrorDetector.Requires(MainForm != null);

			// Asking for more info clears the closed flag, so later refreshes keep showing the
			// dialog until the user closes it again.
			UserClosedInfoBox = false;
			GuiErrorStatus errorStatus = MapErrorToGuiErrorStatus();
			MainForm.ToggleVisibilityFurtherInfoDialog(true, errorStatus);
		}

		public override void Pause()
		{
            Logger.Error("Pause");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);

			if (MainForm.AdditionalInfoDialogVisible) return;
			ResetErrorHandling();
			ApplicationContext.CurrentState = LazySingleton<PausedState>.Instance;
		}

		public override void RefreshUserInterface()
		{
            Logger.Info("RefreshUserInterface");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
			ErrorDetector.Requires(MainForm != null);

			MainForm.BreakButtonEnabled = false;
			MainForm.CancelButtonEnabled = false;

			GuiErrorStatus errorStatus = MapErrorToGuiErrorStatus();
            // Starts empty, so the status line gets an empty name whenever no file name is
            // available.
            String errorString = String.Empty;
            
            //  If CurrentProgressInfo or ActionInfo is null then string will be empty
            //  otherwise take filename from ActionInfo
            if(CurrentProgressInfo != null
                && CurrentProgressInfo.ActionInfo != null
				&& CurrentProgressInfo.ActionInfo.FileName != null)
            {
                errorString = CurrentProgressInfo.ActionInfo.FileName;
            }

            if(string.IsNullOrEmpty(errorString))
            {
                errorString = string.Empty;
            }
			switch (errorStatus)
			{
				case GuiErrorStatus.NoInternetAvailable:
				case GuiErrorStatus.ConnectionToServerFailed:
					// Network errors escalate with their age. For example, if
					// WeepingSoftlyTimeSpan were 5000 and CryingABitTimeSpan 30000, an error 2000
					// ms old changes nothing. One 10000 ms old shows the yellow problem status and
					// link. One 40000 ms old also opens the dialog unless the user closed it.
					double millisecondsSinceError = ApplicationContext.GalraliaOnlineBackupController.MillisecondsSinceError;
					if (Settings.Default.WeepingSoftlyTimeSpan > millisecondsSinceError)
					{
						// do nothing
					}
					else if (Settings.Default.CryingABitTimeSpan > millisecondsSinceError)
					{
						// Percentage and queue count are shown as 0 while an error is displayed.
						MainForm.SetStatus(GuiStatus.Problem, errorStatus, GuiLightColor.Yellow, 0, 0,
											errorString);
						MainForm.ToggleVisibilityFurtherInfoLink(true);
					}
					else
					{
						MainForm.SetStatus(GuiStatus.Problem, errorStatus, GuiLightColor.Yellow, 0, 0,
											errorString);
						MainForm.ToggleVisibilityFurtherInfoLink(true);
						MainForm.ToggleVisibilityFurtherInfoDialog(!UserClosedInfoBox, errorStatus);
					}
					break;
				case GuiErrorStatus.StoreExceeded:
					// Red light rather than yellow: a storage quota problem does not clear by
					// waiting, unlike network errors.
					MainForm.SetStatus(GuiStatus.Problem, errorStatus, GuiLightColor.Red, 0, 0, errorString);
					MainForm.ToggleVisibilityFurtherInfoLink(true);
					MainForm.ToggleVisibilityFurtherInfoDialog(!UserClosedInfoBox, errorStatus);
					// As below: the failed job's report stands until the user answers (the queue drops a job over
					// the quota and goes on).
					Monitor.Wait(ApplicationContext.GuiCommandLock);
					break;
				// Blocks on GuiCommandLock until a dialog button handler pulses it. The caller
				// must already hold that lock, as GalraliaOnlineBackupControllerServiceErrorOccured
				// does; otherwise Monitor.Wait throws SynchronizationLockException.
				case GuiErrorStatus.CrcError:
				case GuiErrorStatus.FileSaveError:
					MainForm.SetStatus(GuiStatus.Problem, errorStatus, GuiLightColor.Red, 0, 0, errorString);
					MainForm.ToggleVisibilityFurtherInfoLink(true);
					MainForm.ToggleVisibilityFurtherInfoDialog(!UserClosedInfoBox, errorStatus);
					Monitor.Wait(ApplicationContext.GuiCommandLock);
					break;
				case GuiErrorStatus.UnknownError:
					MainForm.SetStatus(GuiStatus.Problem, errorStatus, GuiLightColor.Red, 0, 0, errorString);
					MainForm.ToggleVisibilityFurtherInfoLink(true);
					// UnknownError always opens the dialog, ignoring UserClosedInfoBox, and does
					// not wait on GuiCommandLock.
					MainForm.ToggleVisibilityFurtherInfoDialog(true, errorStatus);
					break;
				default:
					// MapErrorToGuiErrorStatus produces none of the values that fall into this
					// branch.
					throw new InvalidEnumArgumentException(errorStatus.ToString(), (int)errorStatus,
														   typeof(GuiErrorStatus));
				// An abort without an error leaves the display as it is.
				case GuiErrorStatus.ActionAborted:
					break;
			}
			ErrorDetector.Ensures(ApplicationContext != null);
		}

		public override void Work()
		{
            Logger.Error("Work");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);

			if (MainForm.AdditionalInfoDialogVisible) return;
			ResetErrorHandling();
			// Work leaves through IntermediateState instead of going directly to WorkingState.
			ApplicationContext.CurrentState = LazySingleton<IntermediateState>.Instance;
		}

		public override void RetryLast()
		{
            Logger.Error("RetryLast");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);

			if (MainForm.AdditionalInfoDialogVisible) return;
			ResetErrorHandling();
			ApplicationContext.CurrentState = LazySingleton<RetryLastState>.Instance;
		}

		public override void EndApp()
		{
            Logger.Error("EndApp ProhibitedTransitionException");
			throw new ProhibitedTransitionException();
		}

		/// <summary>
		/// Maps the controller's status as follows. No progress info gives UnknownError.
		/// ConnectionLost gives ConnectionToServerFailed whatever the error status. NetworkIsDead
		/// gives NoInternetAvailable, and any other progress status gives UnknownError.
		/// ActionAborted is refined by ErrorStatus; for example, ChunkNotFound gives FileSaveError,
		/// and an unlisted ErrorStatus throws InvalidEnumArgumentException.
		/// </summary>
		private GuiErrorStatus MapErrorToGuiErrorStatus()
		{
            Logger.Info("MapErrorToGuiErrorStatus");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);
			ErrorDetector.Requires(MainForm != null);

			if (ApplicationContext.GalraliaOnlineBackupController.CurrentProgressInfo == null) return GuiErrorStatus.UnknownError;

			OperationStatus operationStatus = ApplicationContext.GalraliaOnlineBackupController.CurrentProgressInfo.Status;
			ProgressStatus progressStatus = operationStatus.ProgressStatus;
			ErrorStatus errorStatus = operationStatus.ErrorStatus;
			GuiErrorStatus guiErrorStatus;
			switch (progressStatus)
			{
				case ProgressStatus.ConnectionLost:
					return GuiErrorStatus.ConnectionToServerFailed;
				case ProgressStatus.ActionAborted:
					switch (errorStatus)
					{
						case ErrorStatus.NoError:
							guiErrorStatus = GuiErrorStatus.ActionAborted;
							break;
						default:
							throw new InvalidEnumArgumentException(errorStatus.ToString(), (int)errorStatus,
																   typeof(ErrorStatus));
						case ErrorStatus.UnknownError:
							guiErrorStatus = GuiErrorStatus.UnknownError;
							break;
						case ErrorStatus.CrcCheckFailed:
							guiErrorStatus = GuiErrorStatus.CrcError;
							break;
						case ErrorStatus.ChunkWriteError:
						case ErrorStatus.ChunkNotFound:
						case ErrorStatus.Win32ErrorOccured:
						case ErrorStatus.FolderToCreateAlreadyExists:
						case ErrorStatus.FileToCreateAlreadyExists:
							guiErrorStatus = GuiErrorStatus.FileSaveError;
							break;
						case ErrorStatus.StoreDepositLimitExceeded:
							guiErrorStatus = GuiErrorStatus.StoreExceeded;
							break;
					}
					break;
				case ProgressStatus.NetworkIsDead:
					guiErrorStatus = GuiErrorStatus.NoInternetAvailable;
					break;
				default:
					guiErrorStatus = GuiErrorStatus.UnknownError;
					break;
			}
			return guiErrorStatus;
		}

		internal void AdditionalInfoMessageBoxCancelButtonPressed(object sender, EventArgs e)
		{
            Logger.Info("AdditionalInfoMessageBoxCancelButtonPressed");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			// Monitor.Pulse needs this lock. The thread waiting in RefreshUserInterface cannot
			// continue until this handler releases the lock, and by then the close or abort has
			// already been issued.
			lock (ApplicationContext.GuiCommandLock)
			{
				ResetErrorHandling();
				if (MapErrorToGuiErrorStatus() == GuiErrorStatus.UnknownError)
				{
					ApplicationContext.Close();
				}
				else
				{
					ApplicationContext.Abort();
				}
				Monitor.Pulse(ApplicationContext.GuiCommandLock);
			}
		}

		internal void AdditionalInfoMessageBoxRetryButtonPressed(object sender, EventArgs e)
		{
            Logger.Info("AdditionalInfoMessageBoxRetryButtonPressed");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.LastState != null);
            // Retry needs a previous state to return to that is neither this ErrorState nor
            // ConnectingState.
            ErrorDetector.Requires(ApplicationContext.LastState != this);
            ErrorDetector.Requires(ApplicationContext.LastState != LazySingleton<ConnectingState>.Instance);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			lock (ApplicationContext.GuiCommandLock)
			{
				ResetErrorHandling();
				// With an unknown error there is nothing specific to retry. The retry becomes a
				// full reconnect: close, enter ConnectingState, Connect(true), and resume the
				// monitoring that GalraliaOnlineBackupControllerServiceNotResponding stops.
				if (MapErrorToGuiErrorStatus() == GuiErrorStatus.UnknownError)
				{
					ApplicationContext.Close();
					ApplicationContext.CurrentState = LazySingleton<ConnectingState>.Instance;
					ApplicationContext.Connect(true);
					ApplicationContext.GalraliaOnlineBackupController.StopMonitoring = false;
				}
				else
				{
					// RetryLast returns without changing state if the additional-info dialog still
					// counts as visible; the pulse below happens either way.
					RetryLast();
				}
				Monitor.Pulse(ApplicationContext.GuiCommandLock);
			}
		}

		internal void AdditionalInfoMessageBoxUserClosedForm(object sender, EventArgs e)
		{
            Logger.Info("AdditionalInfoMessageBoxUserClosedForm");
			// Only sets the flag, without GuiCommandLock; the property's own lock is enough.
			UserClosedInfoBox = true;
		}

		internal void GalraliaOnlineBackupControllerServiceErrorOccured(object sender, EventArgs e)
		{
            Logger.Info("GalraliaOnlineBackupControllerServiceErrorOccured");
			// Holding GuiCommandLock here lets Monitor.Wait in RefreshUserInterface run. Wait
			// releases the lock while blocked, so the dialog button handlers can acquire it and
			// pulse.
			lock (ApplicationContext.GuiCommandLock)
			{
				HandleError();
			}
		}

		internal void GalraliaOnlineBackupControllerServiceNotResponding(object sender, EventArgs e)
		{
            Logger.Info("GalraliaOnlineBackupControllerServiceNotResponding");
			ErrorDetector.Requires(MainForm != null);
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			// No state change happens here. Monitoring stops, the user sees an error balloon and
			// the restored form, the controller is told Closing, and then the context closes.
			ApplicationContext.GalraliaOnlineBackupController.StopMonitoring = true;
			MainForm.ShowBaloonTip(Resources.UnknownErrorConnectionClosedString, ToolTipIcon.Error, true);
			MainForm.RestoreForm();
			ApplicationContext.GalraliaOnlineBackupController.UserOperationCommand = OperationCommand.Closing;
			ApplicationContext.Close();
		}

		public void ResetErrorHandling()
		{
            Logger.Info("ResetErrorHandling get");
			ErrorDetector.Requires(ApplicationContext != null);
			ErrorDetector.Requires(ApplicationContext.GalraliaOnlineBackupController != null);

			UserClosedInfoBox = false;
			// Puts the polling interval back to the configured MonitoringThreadSleepRate and
			// clears any pending user command, so every exit from ErrorState starts from the
			// defaults.
			ApplicationContext.GalraliaOnlineBackupController.MonitoringIntervall = Settings.Default.MonitoringThreadSleepRate;
			ApplicationContext.GalraliaOnlineBackupController.UserOperationCommand = OperationCommand.Nothing;
		}
	}
}
