/*
 * Names the kinds of online-backup log actions: transfer start, finish and abort, server deletion,
 * full storage and password changes.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public enum EnumLogActionCode
    {
        /// <summary>
        /// None is 0, the default value of this enum.
        /// </summary>
        None,
        FileUploadStarted,
        FileDownloadRestoreStarted,
        FileDownloadSaveStarted,
        FileUploaded,
        FileDownloaded,
        FileUploadAborted,
        FileDownloadAborted,
        FileDeletedFromServer,
        NoSpaceOnServer,
        PasswordChanged,
        PasswordResetted
    }
}
