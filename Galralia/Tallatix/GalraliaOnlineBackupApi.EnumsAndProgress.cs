namespace Galralia.Tallatix
{
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// 整体状态有五种状态：Continue, Pause, Abort, End, RetryLast
    /// </summary>
    public enum OperationCommand
    {
        // Continue: 需要继续执行提供服务（默认）
        Continue = 0,
        // Pause: 需要暂时停止执行服务
        Pause,
        // Abort: 需要中断执行服务
        Abort,
        // End: 服务执行成功结束
        End,
        /// <summary>
        /// RetryLast sits after End with no explicit value, so it is 4; inserting a member above it
        /// would shift its number for any stored or transmitted value.
        /// </summary>
        RetryLast,
        // None: no command given yet (the callers' name for Continue)
        None = Continue,
        // The transfer manager's names (132): Work, Unknown (after connecting) and Nothing (after an error) let the
        // queue run; Retry repeats the last action; Closing and Stop end the queue; DeleteQueue is not a command
        // of the queue, which goes on.
        Work = Continue,
        Unknown = Continue,
        Nothing = Continue,
        Retry = RetryLast,
        Closing = End,
        Stop = End,
        DeleteQueue = 100,
    }

    /// <summary>
    /// 返回 Progress 代理类型，以调用相应的方法
    /// </summary>
    public delegate OperationCommand Progress(ProgressInfo progressInfo);

    /// <summary>
    /// 状态报告有六种状态：
    /// 	InProgress 		正在执行服务状态，这个下载、备份和删除云文件时的状态；
    /// 	AllDone 		抵达队列的服务执行完成；
    /// 	Paused 		显示暂停状态；
    /// 	Error 		服务状态出错时状态，如无法访问的文件；
    /// 	ConnectionToServerFailed 	链接到服务器时失败，如果是下载、备份和删除云文件失败时的状态，队列中的待处理文件不受影响；
    /// 	NoInternetAvailable 	设备没有 internet 连接；
    /// </summary>
    public enum ProgressStatus
    {
        // InProgress: 处于执行任务状态（默认）
        InProgress = 0,
        // AllDone: 成功执行任务
        AllDone,
        // Paused: 暂停执行任务
        Paused,
        // Error: 执行任务出错
        Error,
        // ConnectionToServerFailed: 与服务器连接失败
        ConnectionToServerFailed,
        // NoInternetAvailable: 设备没有 internet 连接
        NoInternetAvailable,
        // None: the callers' name for the default state
        None = InProgress,
        // The transfer manager's names (132): Running is a transfer in progress, SomethingToDo (the queue runs a
        // job) the same report seen from the idle window, NothingToDo the idle queue, the errors are Error
        // (ActionAborted: a job that failed, its ErrorStatus says why), ConnectionLost and NetworkIsDead the
        // connection states; the queue reports none of the others.
        Running = InProgress,
        SomethingToDo = InProgress,
        NothingToDo = AllDone,
        FatalError = Error,
        JobError = Error,
        ActionAborted = Error,
        ConnectionLost = ConnectionToServerFailed,
        NetworkIsDead = NoInternetAvailable,
        AllCanceled = 100,
        CanceledDueToError,
    }

    /// <summary>
    /// 事件类型：
    /// RestoreFile
    /// DownloadFile
    /// BackupFile
    /// DeleteFile
    ///StoreExceeded
    ///FileMissing
    ///EncryptionPasswordChanged
    ///AccountReset
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// Values follow declaration order from 0; the first four mirror FileActionType by name and
        /// number, so reordering either enum breaks any code that casts between them.
        /// </summary>
        RestoreFile = 0,
        DownloadFile,
        BackupFile,
        DeleteFile,
        StoreExceeded,
        FileMissing,
        EncryptionPasswordChanged,
        AccountReset,
        // The administration log's names (098): a restore or download, a finished download, an upload, a delete,
        // a password change and reset; an upload failure and a ping are not logged by the store.
        FileDownloadStarted = RestoreFile,
        FileDownloadSucceeded = DownloadFile,
        FileUploaded = BackupFile,
        FileDeleted = DeleteFile,
        PasswordChange = EncryptionPasswordChanged,
        PasswordReset = AccountReset,
        FileUploadFailed = 100,
        PingSucceeded,
    }

    /// <summary>
    /// 文件操作类型，Restore，Download，Backup，Delete
    /// </summary>
    public enum FileActionType
    {
        Restore = 0,
        Download,
        Backup,
        Delete,
        // Upload: the callers' name for Backup; Unknown: no action (refused by Queue and Execute)
        Upload = Backup,
        Unknown = -1,
    }

    public enum MobExceptionEnum
    {
        /// <summary>
        /// Unknown is 0, so an unset reason reads as Unknown rather than as a login failure.
        /// </summary>
        Unknown = 0,
        LoginFailed_UnknownUser, 
        LoginFailed_InvalidToken, 
        LoginFailed_WrongPassphrase, 
        LoginFailed_UnsupportedClient,
        LoginFailed_NoInternet,
        UnhandledException ,
    }

    public interface IGalraliaOnlineBackupApi : IDisposable 
    {
        /// <summary>
        /// The delegate's returned OperationCommand steers the running job; Continue is 0, so a
        /// default-initialized command means keep going.
        /// </summary>
        OperationStatus Execute(ActionInfo actionInfo, Progress progressDelegate);
        bool ChangeEncryptionPassphrase(string newPassphrase, string currentPassphrase);
        ReadOnlyCollection<OnlineBackupEvent> GetListOfEvents();
        /// <summary>
        /// The out count reports queued entries that could not be read back and so are absent from
        /// the returned collection.
        /// </summary>
        ReadOnlyCollection<ActionInfo> GetListOfQueuedActions(out int unreadableQueuedActions);
        ReadOnlyCollection<BackupFileInfo> GetListOfCompletedBackups();
        StoreInfo GetStoreInfo();
        void Queue(ActionInfo actionInfo);
    }
}
