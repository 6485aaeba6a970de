/*
 * Acts as a watchdog thread that checks the controller's heartbeat at a fixed interval and signals
 * an error when the worker has not called back within the configured reaction time. The controller
 * pauses and resumes checking through MonitoringStopped, and it relays each signal as
 * ServiceNotResponding.
 */
using System;
using System.Threading;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Service
{
    internal class GalraliaOnlineBackupWorkerMonitor
        :
            SimpleWorker
    {
        #region internal Member

        #region methods
        public GalraliaOnlineBackupWorkerMonitor(GalraliaOnlineBackupController galraliaOnlineBackupController)
        {
            ErrorDetector.Requires(galraliaOnlineBackupController != null);

            _galraliaOnlineBackupController = galraliaOnlineBackupController;
        }

        /// <summary>
        /// Loops until the thread is stopping, sleeping first on each pass. While the heartbeat
        /// stays stale and checking is active, it signals once per pass.
        /// </summary>
        protected override void RunImpl()
        {
            ErrorDetector.Requires(_galraliaOnlineBackupController != null);
            ErrorDetector.Requires(MonitoringIntervall >= Settings.Default.MonitoringThreadSleepRate);
            ErrorDetector.Requires(Settings.Default.MonitoringThreadReactionTimeDifference > 500);

            while (!Stopping)
            {
                Thread.Sleep(MonitoringIntervall);
                if (!MonitoringStopped)
                {
                    // For example, with a reaction difference of 2000 ms, a heartbeat stamped 2500
                    // ms ago triggers a signal, while one stamped 1500 ms ago does not.
                    var reactionTime = new TimeSpan(0, 0, 0, 0, Settings.Default.MonitoringThreadReactionTimeDifference);
                    // MonitoringStopped is tested again because the controller can pause checking
                    // between the first test and the time comparison.
                    if (DateTime.Now - _galraliaOnlineBackupController.WorkerThreadLastUpdateTime > reactionTime &&
                        !MonitoringStopped)
                    {
                        PulseError();
                    }
                }
            }
        }
        #endregion methods

        #region properties
        /// <summary>
        /// Set in milliseconds, because the value is passed straight to Thread.Sleep.
        /// </summary>
        public Int32 MonitoringIntervall
        {
            get
            {
                Logger.Info("MonitoringIntervall get");
                lock (_monitoringIntervallLock)
                {
                    return _monitoringIntervall;
                }
            }

            set
            {
                Logger.Info("MonitoringIntervall set");
                ErrorDetector.Requires(value >= 0);
                lock (_monitoringIntervallLock)
                {
                    _monitoringIntervall = value;
                }
            }
        }

        public Boolean MonitoringStopped
        {
            get
            {
                Logger.Info("MonitoringStopped get");
                lock (_stopMonitoringLock)
                {
                    return _stopMonitoring;
                }
            }
            set
            {
                Logger.Info("MonitoringStopped set");
                lock (_stopMonitoringLock)
                {
                    _stopMonitoring = value;
                }
            }
        }
        #endregion properties
        #endregion internal Member

        #region private Member
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly GalraliaOnlineBackupController _galraliaOnlineBackupController;
        private readonly object _monitoringIntervallLock = new object();
        private readonly object _stopMonitoringLock = new object();
        private Int32 _monitoringIntervall = Settings.Default.MonitoringThreadSleepRate;
        /// <summary>
        /// Starts as true, so the thread checks nothing until the controller turns checking on.
        /// </summary>
        private volatile Boolean _stopMonitoring = true;
        #endregion private Member
    }
}
