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
        UnspecifiedError = UnknownError,
        Aborted,
        ActionAborted,
        NoInternet,
        NoInternetAvailable,
        CouldntPing,
        ConnectionToServerFailed,
        StoreExceeded,
        // The transfer manager's (132) and the administration log's (098) names for the server's full store; names
        // of one state are one value (as 132's UnknownError and CrcCheckFailed for 135's errors).
        StoreDepositLimitExceeded = StoreExceeded,
        OutOfSpace = StoreExceeded,
        InsufficientLocalDiskSpace,
        CrcError,
        CrcCheckFailed = CrcError,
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
