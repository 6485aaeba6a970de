/*
 * Maps ProgressStatus and EventType values to localized display strings taken from the Resources
 * class. Each method logs its call, switches over the members it knows, and falls back to a
 * generic no-name resource for any other value. An unlisted member therefore yields that
 * placeholder text instead of throwing.
 */
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.Properties;
using Galralia.Tallatix;
using Valvavel.Core.Diagnostics.Logging;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core
{
	/// <summary>
	/// This helper class is used for receiving user-readable names.
	/// </summary>
	public static class EnumToUserNameConverter
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Gets the name for progress status.
		/// </summary>
		/// <param name="progressStatus">The progress status.</param>
		/// <returns>User-readable name</returns>
		public static string GetNameForProgressStatus(ProgressStatus progressStatus)
		{
			Logger.Info("GetNameForProgressStatus");

			// This variable is assigned in every branch, including default, so it is always set
			// before the return.
			string progressStatusName;
			switch (progressStatus)
			{
				case ProgressStatus.AllDone:
					{
						progressStatusName = Resources.ProgressStatusAllDoneString;
						break;
					}
				case ProgressStatus.ConnectionToServerFailed:
					{
						progressStatusName = Resources.ProgressStatusConnectionToServerFailedString;
						break;
					}
				case ProgressStatus.Error:
					{
						progressStatusName = Resources.ProgressStatusErrorString;
						break;
					}
				case ProgressStatus.InProgress:
					{
						progressStatusName = Resources.ProgressStatusInProgressString;
						break;
					}
				case ProgressStatus.NoInternetAvailable:
					{
						progressStatusName = Resources.ProgressStatusNoInternetAvailableString;
						break;
					}
				case ProgressStatus.Paused:
					{
						progressStatusName = Resources.ProgressStatusPausedString;
						break;
					}
				// The default branch catches members not listed above and integers cast to the
				// enum. For example, (ProgressStatus)999 returns ProgressStatusNoNameString.
				default:
					{
						progressStatusName = Resources.ProgressStatusNoNameString;
						break;
					}
			}
			return progressStatusName;
		}

		/// <summary>
		/// Gets the name for event type.
		/// </summary>
		/// <param name="eventType">Type of the event.</param>
		/// <returns>User-readable name</returns>
		public static string GetNameForEventType(EventType eventType)
		{
			Logger.Info("GetNameForEventType");

			// The same pattern as GetNameForProgressStatus applies, with a separate set of
			// resource strings.
			string eventTypeName;
			switch (eventType)
			{
				case EventType.BackupFile:
					{
						eventTypeName = Resources.EventTypeBackupFileString;
						break;
					}
				case EventType.DeleteFile:
					{
						eventTypeName = Resources.EventTypeDeleteFileString;
						break;
					}
				case EventType.DownloadFile:
					{
						eventTypeName = Resources.EventTypeDownloadFileString;
						break;
					}
				case EventType.EncryptionPasswordChanged:
					{
						eventTypeName = Resources.EventTypeEncryptionPasswordChangedString;
						break;
					}
				case EventType.FileMissing:
					{
						eventTypeName = Resources.EventTypeFileMissingString;
						break;
					}
				case EventType.RestoreFile:
					{
						eventTypeName = Resources.EventTypeRestoreFileString;
						break;
					}
				case EventType.StoreExceeded:
					{
						eventTypeName = Resources.EventTypeStoreExceededString;
						break;
					}
				// Any EventType not matched above, including out-of-range casts, gets
				// EventTypeNoNameString instead of an exception.
				default:
					{
						eventTypeName = Resources.EventTypeNoNameString;
						break;
					}
			}
			return eventTypeName;
		}
	}
}
