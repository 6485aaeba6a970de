/*
 * Turns backup log events into display text. ConvertToActionCode maps an event's type and
 * operation status to a log action code, GetActionText maps that code to a resource string, and
 * GetInfoText builds a separate detail line from the event's backup metadata. The event-based
 * GetActionText overload chains the first two steps, so both follow the same status rules. Event
 * types or action codes that a switch does not list raise ArgumentOutOfRangeException, and the
 * class logger is used only when a missing key is hit while building the info text.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services
{
    using System;
    using System.Text;

    using Valvavel.Core.Diagnostics.Logging;
    using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Properties;

    using Galralia.Tallatix;

    public static class LogActionCodeManager
    {
        /// <summary>
        ///   Vollsicherung.
        /// </summary>
        private const long ExternCodeSavingModeFull = 0;

        /// <summary>
        ///   Firmensicherung.
        /// </summary>
        private const long ExternCodeSavingModeOneCompany = 1;

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// None maps to an empty string, and each other listed code maps to its own resource text.
        /// </summary>
        public static string GetActionText(EnumLogActionCode logActionCode)
        {
            string actionText;

            switch (logActionCode)
            {
                case EnumLogActionCode.None:
                    actionText = string.Empty;
                    break;

                case EnumLogActionCode.FileUploadStarted:
                    actionText = Resources.FileUploadStartedText;
                    break;

                case EnumLogActionCode.FileDownloadRestoreStarted:
                    actionText = Resources.FileDownloadRestoreStartedText;
                    break;

                case EnumLogActionCode.FileDownloadSaveStarted:
                    actionText = Resources.FileDownloadSaveStartedText;
                    break;

                case EnumLogActionCode.FileUploaded:
                    actionText = Resources.FileUploadedText;
                    break;

                case EnumLogActionCode.FileDownloaded:
                    actionText = Resources.FileDownloadedText;
                    break;

                case EnumLogActionCode.FileUploadAborted:
                    actionText = Resources.FileUploadAbortedText;
                    break;

                case EnumLogActionCode.FileDownloadAborted:
                    actionText = Resources.FileDownloadAbortedText;
                    break;

                case EnumLogActionCode.FileDeletedFromServer:
                    actionText = Resources.FileDeletedFromServerText;
                    break;

                case EnumLogActionCode.NoSpaceOnServer:
                    actionText = Resources.NoSpaceOnServerText;
                    break;

                case EnumLogActionCode.PasswordChanged:
                    actionText = Resources.PasswordChangedText;
                    break;

                case EnumLogActionCode.PasswordResetted:
                    actionText = Resources.PasswordResettedText;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("logActionCode");
            }

            return actionText;
        }

        /// <summary>
        /// Events that match no status rule become None and so give an empty string; a null event
        /// raises ArgumentNullException from ConvertToActionCode.
        /// </summary>
        public static string GetActionText(OnlineBackupEvent backupEvent)
        {
            return GetActionText(ConvertToActionCode(backupEvent));
        }

        public static string GetInfoText(OnlineBackupEvent backupEvent)
        {
            if (backupEvent == null)
            {
                throw new ArgumentNullException("backupEvent");
            }

            try
            {
                // Only the four file events get a detail line built from metadata; of the
                // remaining types, only a password change returns text.
                switch (backupEvent.EventType)
                {
                    case EventType.FileDownloadStarted:
                    case EventType.FileDownloadSucceeded:
                    case EventType.FileUploaded:
                    case EventType.FileDeleted:
                        var stringBuilder = new StringBuilder();

                        // A saving mode other than 0 or 1 matches neither branch and gives an
                        // empty string.
                        if (backupEvent.BackupMetaData.SavingMode == ExternCodeSavingModeFull)
                        {
                            stringBuilder.Append(Resources.InfoTemplateFullBackup);
                            // The file name is added after a single space, and only when it is
                            // non-empty.
                            if (!string.IsNullOrEmpty(backupEvent.FileName))
                            {
                                stringBuilder.Append(" ");
                                stringBuilder.Append(backupEvent.FileName);
                            }
                        }
                        else if (backupEvent.BackupMetaData.SavingMode == ExternCodeSavingModeOneCompany)
                        {
                            stringBuilder.Append(Resources.InfoTemplateCompanyBackup);
                            if (!string.IsNullOrEmpty(backupEvent.FileName))
                            {
                                stringBuilder.Append(" ");
                                stringBuilder.Append(backupEvent.FileName);
                            }

                            // Company backups end with the company name in brackets, and the
                            // brackets are written even when the name is empty.
                            stringBuilder.Append(" (");
                            stringBuilder.Append(backupEvent.BackupMetaData.CompanyName);
                            stringBuilder.Append(")");
                        }

                        return stringBuilder.ToString();

                    case EventType.FileUploadFailed:
                        return string.Empty;
                    case EventType.PingSucceeded:
                        return string.Empty;

                    case EventType.PasswordChange:
                        return Resources.InfoTemplatePasswordChanged;

                    case EventType.PasswordReset:
                        return string.Empty;
                    default:
                        // Only KeyNotFoundException is caught below, so this exception reaches the
                        // caller.
                        throw new ArgumentOutOfRangeException("backupEvent");
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException exception)
            {
                // A KeyNotFoundException raised anywhere while the text is built is logged and
                // turned into an empty result instead of propagating.
                Logger.Error("LogActionCodeManager.GetInfoText(). There is no key in collection. " + exception.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Within each event type the status checks run in a fixed order, first ErrorStatus OK,
        /// then Aborted, then ProgressStatus InProgress, and the first match wins; any event that
        /// matches nothing falls through to None.
        /// </summary>
        public static EnumLogActionCode ConvertToActionCode(OnlineBackupEvent backupEvent)
        {
            if (backupEvent == null)
            {
                throw new ArgumentNullException("backupEvent");
            }

            switch (backupEvent.EventType)
            {
                // An OK status here already reports a finished download, and InProgress marks the
                // start of a restore.
                case EventType.FileDownloadStarted:
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OK)
                    {
                        return EnumLogActionCode.FileDownloaded;
                    }

                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.Aborted)
                    {
                        return EnumLogActionCode.FileDownloadAborted;
                    }

                    if (backupEvent.OperationStatus.ProgressStatus == ProgressStatus.InProgress)
                    {
                        return EnumLogActionCode.FileDownloadRestoreStarted;
                    }

                    break;
                // Same rules as the case above, except that InProgress maps to the save-start code
                // instead of the restore-start code.
                case EventType.FileDownloadSucceeded:
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OK)
                    {
                        return EnumLogActionCode.FileDownloaded;
                    }

                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.Aborted)
                    {
                        return EnumLogActionCode.FileDownloadAborted;
                    }

                    if (backupEvent.OperationStatus.ProgressStatus == ProgressStatus.InProgress)
                    {
                        return EnumLogActionCode.FileDownloadSaveStarted;
                    }

                    break;

                case EventType.FileUploaded:
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OK)
                    {
                        return EnumLogActionCode.FileUploaded;
                    }

                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.Aborted)
                    {
                        return EnumLogActionCode.FileUploadAborted;
                    }

                    if (backupEvent.OperationStatus.ProgressStatus == ProgressStatus.InProgress)
                    {
                        return EnumLogActionCode.FileUploadStarted;
                    }

                    // OutOfSpace is checked only after InProgress, so an upload that is still in
                    // progress with OutOfSpace maps to FileUploadStarted.
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OutOfSpace)
                    {
                        return EnumLogActionCode.NoSpaceOnServer;
                    }

                    break;
                case EventType.FileDeleted:
                    // Deletions are reported only on success; every other status gives None.
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OK)
                    {
                        return EnumLogActionCode.FileDeletedFromServer;
                    }

                    break;
                    //случай когда на сервере закончилось место
                case EventType.FileUploadFailed:
                    // Any other failure status gives None, so GetActionText returns an empty
                    // string for it.
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OutOfSpace)
                    {
                        return EnumLogActionCode.NoSpaceOnServer;
                    }
                    break;

                case EventType.PingSucceeded:
                    // Pings are never shown as actions, so GetActionText returns an empty string
                    // for them.
                    return EnumLogActionCode.None;

                case EventType.PasswordChange:
                    // Password events are reported only when the status is OK.
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OK)
                    {
                        return EnumLogActionCode.PasswordChanged;
                    }

                    break;
                case EventType.PasswordReset:
                    if (backupEvent.OperationStatus.ErrorStatus == ErrorStatus.OK)
                    {
                        return EnumLogActionCode.PasswordResetted;
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException("backupEvent");
            }

            // Reached by each break above, when no status rule matched.
            return EnumLogActionCode.None;
        }
    }
}
