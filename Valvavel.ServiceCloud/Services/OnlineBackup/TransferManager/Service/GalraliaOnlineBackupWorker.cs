/*
 * Runs the backup queue on a worker thread and serves as the queue's progress callback. RunQueue
 * calls Progress with each update. Progress stamps the controller's heartbeat, stores the update,
 * and tracks how long errors have lasted. It signals error or working, then returns the command
 * the queue should follow next. Commands come in through UserOperationCommand and go out through
 * CurrentOperationCommand, and RefreshEventList pushes fetched events into the controller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Service
{
    /// <summary>
    /// Created and owned by the controller, which starts and stops its thread and sets
    /// UserOperationCommand.
    /// </summary>
    internal class GalraliaOnlineBackupWorker
        :
            SimpleWorker
    {
        #region internal Member

        #region methods
        public GalraliaOnlineBackupWorker(GalraliaOnlineBackupController galraliaOnlineBackupController)
        {
            ErrorDetector.Requires(_currentOperationCommand == OperationCommand.None);
            ErrorDetector.Requires(galraliaOnlineBackupController != null);

            _galraliaOnlineBackupApiBase = new GalraliaOnlineBackupApiFactory();
            _galraliaOnlineBackupController = galraliaOnlineBackupController;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId="Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.PelneLiaException.#ctor(System.String,System.Exception)")]
        protected override void RunImpl()
        {
            Logger.Info("RunImpl");
            ErrorDetector.Requires(_galraliaOnlineBackupApiBase != null);

            try
            {
                // The queue receives Progress as its callback, and each callback's return value is
                // the command the queue gets back.
                _galraliaOnlineBackupApiBase.RunQueue(Progress);
            }
            catch (GalraliaOnlineBackupException e)
            {
                ExceptionHandler.ProtocolException(e);
                throw new PelneLiaException("StartSession", e);
            }

            ErrorDetector.Ensures(_galraliaOnlineBackupApiBase != null);
        }
        #endregion methods

        #region properties
        /// <summary>
        /// Only Progress writes this, so it changes only while a callback holds the work-cycle
        /// lock.
        /// </summary>
        public OperationCommand CurrentOperationCommand
        {
            get
            {
                lock (_currentOperationLock)
                {
                    Logger.Info("get CurrentOperationCommand");
                    return _currentOperationCommand;
                }
            }
            private set
            {
                lock (_currentOperationLock)
                {
                    Logger.Info("set CurrentOperationCommand");
                    _currentOperationCommand = value;
                }
            }
        }

        /// <summary>
        /// Progress overwrites this with Stop while the worker is stopping, and resets DeleteQueue
        /// to None after passing it on once.
        /// </summary>
        public OperationCommand UserOperationCommand
        {
            get
            {
                lock (_userOperationLock)
                {
                    Logger.Info("get UserOperationCommand");
                    return _userOperationCommand;
                }
            }

            set
            {
                lock (_userOperationLock)
                {
                    Logger.Info("set UserOperationCommand");
                    _userOperationCommand = value;
                }
            }
        }

        /// <summary>
        /// Time of the first error in the current unbroken run of error updates; elapsed error time
        /// is measured from it.
        /// </summary>
        public DateTime ErrorFirstOccuredTime
        {
            get
            {
                DateTime result;
                lock (_errorFirstOccuredTimeLock)
                {
                    Logger.Info("get ErrorFirstOccuredTime");
                    result = _errorFirstOccuredTime ;
                }
                return result;
            }

            set
            {
                lock (_errorFirstOccuredTimeLock)
                {
                    Logger.Info("set ErrorFirstOccuredTime");
                    _errorFirstOccuredTime = value;
                }
            }
        }

        /// <summary>
        /// Zero means no error is in progress; any positive value means the last update was an
        /// error.
        /// </summary>
        public Double MillisecondsSinceError
        {
            get
            {
                lock (_millisecondsSinceErrorLock)
                {
                    Logger.Info("MillisecondsSinceError get");
                    return _millisecondsSinceError;
                }
            }

            set
            {
                ErrorDetector.Requires(value >= 0);
                lock (_millisecondsSinceErrorLock)
                {
                    Logger.Info("MillisecondsSinceError get");
                    _millisecondsSinceError = value;
                }
            }
        }

        public ProgressInfo ProgressInfo
        {
            get
            {
                ProgressInfo result;
                lock (_progressInfoLock)
                {
                    Logger.Info("get ProgressInfo");
                    result = _progressInfo;
                }
                return result;
            }

            set
            {
                lock (_progressInfoLock)
                {
                    Logger.Info("set ProgressInfo");
                    _progressInfo = value;
                }
            }
        }

        #endregion properties
        #endregion internal Member

        #region private Member

        #region methods

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private OperationCommand Progress(ProgressInfo progressInfo)
        {
            Logger.Info("Progress");
            ErrorDetector.Requires(progressInfo != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(_galraliaOnlineBackupApiBase != null);

            // Stamped before the lock attempt, so even a skipped callback counts as a sign of life
            // for the monitor.
            _galraliaOnlineBackupController.WorkerThreadLastUpdateTime = DateTime.Now;
            if (Monitor.TryEnter(_workCycleInProgressLock))
            {
                try
                {
                    ProgressInfo = progressInfo;
                    if (progressInfo.Status.ProgressStatus == ProgressStatus.Error ||
                        progressInfo.Status.ProgressStatus == ProgressStatus.FatalError ||
                        progressInfo.Status.ProgressStatus == ProgressStatus.JobError)
                    {
                        Logger.Info("Progress Error");
                        // A first error sets 1 rather than 0, so the next error sees a run in
                        // progress. With errors at t=0 and t=2.5 s, the value goes 1, then 2500.
                        // Any non-error update puts it back to 0.
                        if (MillisecondsSinceError == 0)
                        {
                            MillisecondsSinceError = 1;
                            ErrorFirstOccuredTime = DateTime.Now;
                        }
                        else
                        {
                            MillisecondsSinceError = (DateTime.Now - ErrorFirstOccuredTime).TotalMilliseconds;
                        }
                        PulseError();
                    }
                    else
                    {
                        MillisecondsSinceError = 0;
                        Logger.Debug("Progress PulseWorking UserOperationCommand " + UserOperationCommand);
                        PulseWorking();
                        Logger.Debug("Progress PulseWorking UserOperationCommand" + UserOperationCommand);
                    }

                    if (Stopping)
                    {
                        UserOperationCommand = OperationCommand.Stop;
                    }

                    // For example, a DeleteQueue request is returned once here, and the next
                    // callback returns None unless a new command was set.
                    CurrentOperationCommand = UserOperationCommand;

                    if (UserOperationCommand == OperationCommand.DeleteQueue)
                    {
                        UserOperationCommand = OperationCommand.None;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.Message);
                    return OperationCommand.Stop;
                }
                finally
                {
                    Monitor.Exit(_workCycleInProgressLock);
                }
            }
            // Returns the freshly stored command, or after a skipped callback the one stored by
            // the previous cycle.
            return CurrentOperationCommand;
        }

        /// <summary>
        /// Calls are serialised by their own lock. On an API exception the controller's list is
        /// left unchanged and false is returned.
        /// </summary>
        public Boolean RefreshEventList()
        {
            Logger.Info("RefreshEventList");
            ErrorDetector.Requires(_galraliaOnlineBackupApiBase != null);
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            Boolean resultEvents = true;
            lock (_refreshEventListLock)
            {
                try
                {
                    _galraliaOnlineBackupController.OnlineBackupEvents = _galraliaOnlineBackupApiBase.GetListOfEvents();
                }
                catch (GalraliaOnlineBackupException e)
                {
                    ExceptionHandler.ProtocolException(e);
                    resultEvents = false;
                }
            }
            return resultEvents;
        }

        #endregion methods
        private readonly GalraliaOnlineBackupApiBase _galraliaOnlineBackupApiBase;
        private readonly object _currentOperationLock = new object();
        private readonly object _userOperationLock = new object();
        private readonly object _errorFirstOccuredTimeLock = new object();
        private readonly object _millisecondsSinceErrorLock = new object();
        private readonly object _progressInfoLock = new object();
        private readonly object _workerSleepIntervallLock = new object();
        private readonly object _workCycleInProgressLock = new object();
        private readonly object _refreshEventListLock = new object();
        private readonly GalraliaOnlineBackupController _galraliaOnlineBackupController;
        private volatile OperationCommand _currentOperationCommand;
        private volatile OperationCommand _userOperationCommand;
        private DateTime _errorFirstOccuredTime;
        private Double _millisecondsSinceError;
        private ProgressInfo _progressInfo;

        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly IExceptionHandler ExceptionHandler = ExceptionHandlerManager.CurrentExceptionHandler;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        #endregion private Member
    }
}
