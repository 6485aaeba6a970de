namespace Galralia.Tallatix
{
    /// <summary>
    /// Result of an online-backup operation, carried by OperationStatus and stored with each event.
    /// </summary>
    public enum ErrorStatus
    {
        NoError = 0,
        OK = NoError,
        Success = NoError,
        UnknownError,
        UnspecifiedError,
        Aborted,
        ActionAborted,
        NoInternet,
        NoInternetAvailable,
        CouldntPing,
        ConnectionToServerFailed,
        StoreExceeded,
        StoreDepositLimitExceeded,
        OutOfSpace,
        InsufficientLocalDiskSpace,
        CrcError,
        CrcCheckFailed,
        FileMissing,
        FileChanged,
        FileSaveError,
        LockedFile,
        NoWriteAccess,
        ChunkNotFound,
        ChunkWriteError,
        Win32ErrorOccured,
        FolderToCreateAlreadyExists,
        FileToCreateAlreadyExists,
        CompletedOperationButFailedToLogMetadata,
        // The administration control's names (098) for a done and a cancelled operation.
        STR_OK = NoError,
        STR_WARNING_OPERATION_ABORTED = Aborted,
    }
}
