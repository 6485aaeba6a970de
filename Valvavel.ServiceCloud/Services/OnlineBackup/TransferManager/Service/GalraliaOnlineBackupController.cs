/*
 * Runs a backup queue on one worker thread and watches it from a second monitor thread. The worker
 * stamps WorkerThreadLastUpdateTime on each progress callback. The monitor compares that stamp
 * against a reaction time and signals when it gets too old. The controller forwards the worker's
 * Working, ErrorOccured and Ending signals, and the monitor's ErrorOccured signal, to its own
 * public events. Whenever heartbeats are expected to pause (worker stopping, error handling,
 * suspend, clock change), it pauses the check. Checking is re-enabled only through the
 * StopMonitoring setter, which restamps the heartbeat first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Threading;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Interfaces;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties;
using Microsoft.Win32;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Service
{
    /// <summary>
    /// Owns one worker and one monitor, both created in the constructor and never replaced, and
    /// exposes their state through locked properties and events.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Galralia")]
    public class GalraliaOnlineBackupController
        :
            IGalraliaOnlineBackupController
    {
        #region public Member

        #region methods
        /// <summary>
        /// The constructor starts only the monitor thread, with checking paused; the worker thread
        /// stays idle until StartWorkerSession. Handlers are attached before the monitor starts, so
        /// no signal raised by the threads can be missed.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public GalraliaOnlineBackupController()
        {
            Logger.Info("GalraliaOnlineBackupController()");

            // The worker keeps this controller so that Progress can stamp
            // WorkerThreadLastUpdateTime and RefreshEventList can replace OnlineBackupEvents.
            _galraliaOnlineBackupWorker = new GalraliaOnlineBackupWorker(this);
            _galraliaOnlineBackupWorker.Working += GalraliaOnlineBackupWorkerWorking;
            _galraliaOnlineBackupWorker.ErrorOccured += GalraliaOnlineBackupWorkerErrorOccured;
            _galraliaOnlineBackupWorker.Ending += GalraliaOnlineBackupWorkerEnding;

            // The monitor keeps this controller only to read WorkerThreadLastUpdateTime on each
            // pass.
            _galraliaOnlineBackupWorkerMonitor = new GalraliaOnlineBackupWorkerMonitor(this);
            _galraliaOnlineBackupWorkerMonitor.ErrorOccured += GalraliaOnlineBackupWorkerMonitorErrorOccured;

            SystemEvents.PowerModeChanged += SystemEventsPowerModeChanged;
            SystemEvents.TimeChanged += SystemEventsTimeChanged;
            StartWorkerMonitorThread();
        }
        #endregion methods

        #region properties
        /// <summary>
        /// Holds the command handed back to the queue by the latest Progress call that took the
        /// work-cycle lock. It can differ from UserOperationCommand: Stop is forced while the
        /// worker is stopping, and DeleteQueue is cleared after one pass.
        /// </summary>
        public OperationCommand CurrentOperationCommand
        {
            get
            {
                Logger.Info("get CurrentOperationCommand");
                ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
                lock (_currentOperationLock)
                {
                    return _galraliaOnlineBackupWorker.CurrentOperationCommand;
                }
            }
        }

        /// <summary>
        /// Returns the ProgressInfo most recently stored by the worker's Progress callback; the
        /// setter overwrites it until the next callback arrives.
        /// </summary>
        public ProgressInfo CurrentProgressInfo
        {
            get
            {
                Logger.Info("get CurrentProgressInfo");
                ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
                return _galraliaOnlineBackupWorker.ProgressInfo;
            }

            set
            {
                Logger.Info("set CurrentProgressInfo");
                ErrorDetector.Requires(value != null);
                _galraliaOnlineBackupWorker.ProgressInfo = value;
            }
        }

        /// <summary>
        /// Set from the worker's value inside the worker error handler, or by a caller. It is not
        /// recomputed here, so it keeps the figure from the latest error signal.
        /// </summary>
        public Double MillisecondsSinceError
        {
            get
            {
                Logger.Info("MillisecondsSinceError get");
                lock (_millisecondsSinceErrorLock)
                {
                    return _millisecondsSinceError;
                }
            }

            set
            {
                Logger.Info("MillisecondsSinceError get");
                ErrorDetector.Requires(value >= 0);
                lock (_millisecondsSinceErrorLock)
                {
                    _millisecondsSinceError = value;
                }
            }
        }

        /// <summary>
        /// Gives the monitor's sleep time in milliseconds between checks. The monitor reads it on
        /// every loop pass, so a new value takes effect after the current sleep ends.
        /// </summary>
        public Int32 MonitoringIntervall
        {
            get
            {
                Logger.Info("MonitoringIntervall get");
                ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);
                lock (_monitoringIntervallLock)
                {
                    return _galraliaOnlineBackupWorkerMonitor.MonitoringIntervall;
                }
            }

            set
            {
                Logger.Info("MonitoringIntervall set");
                ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);
                ErrorDetector.Requires(value >= 0);
                lock (_monitoringIntervallLock)
                {
                    _galraliaOnlineBackupWorkerMonitor.MonitoringIntervall = value;
                }
            }
        }

        /// <summary>
        /// The getter hands out the stored collection itself. Until the first successful refresh,
        /// that is the empty list created with the field.
        /// </summary>
        public ReadOnlyCollection<OnlineBackupEvent> OnlineBackupEvents
        {
            get
            {
                Logger.Info("get OnlineBackupEvents");
                ErrorDetector.Requires(_onlineBackupEvents != null);
                lock (_onlineBackupEventsLock)
                {
                    return _onlineBackupEvents;
                }
            }

            // Called by the worker's RefreshEventList after each successful fetch. It swaps the
            // list and then raises EventListUpdated with null event args.
            set
            {
                ErrorDetector.Requires(value != null);
                EventHandler<EventArgs> eventListUpdateDelegateCopy;
                lock (_onlineBackupEventsLock)
                {
                    _onlineBackupEvents = value;
                }
                lock (_eventListUpdatedEventLock)
                {
                    // The handler list is copied under its lock and invoked outside it. This keeps
                    // a handler from running while a lock is held, and an unsubscribe after the
                    // copy cannot leave a null to call.
                    eventListUpdateDelegateCopy = _eventListUpdatedDelegate;
                }
                if (eventListUpdateDelegateCopy != null)
                {
                    eventListUpdateDelegateCopy(this, null);
                }
            }
        }

        /// <summary>
        /// Setting this to true pauses only the stall check; the monitor thread keeps looping, and
        /// the getter reports the monitor's flag.
        /// </summary>
        public bool StopMonitoring
        {
            get
            {
                Logger.Info("tet StopMonitoring");
                ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);
                lock (_stopMonitoringLock)
                {
                    Logger.Info("lock entered");
                    return _galraliaOnlineBackupWorkerMonitor.MonitoringStopped;
                }
            }

            set
            {
                Logger.Info("set StopMonitoring");
                ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);
                lock (_stopMonitoringLock)
                {
                    Logger.Info("lock entered");
                    if (!value)
                    {
                        // Without this restamp, a worker idle for, say, ten minutes would show a
                        // ten-minute-old stamp on the monitor's next pass. It would be reported as
                        // not responding at once, even though checking had just resumed.
                        WorkerThreadLastUpdateTime = DateTime.Now;
                    }
                    _galraliaOnlineBackupWorkerMonitor.MonitoringStopped = value;
                }
            }
        }

        /// <summary>
        /// The worker reads this only during a Progress callback, so a new command reaches the
        /// queue at the next callback.
        /// </summary>
        public OperationCommand UserOperationCommand
        {
            get
            {
                Logger.Info("get UserOperationCommand");
                ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
                return _galraliaOnlineBackupWorker.UserOperationCommand;
            }

            set
            {
                Logger.Info("set UserOperationCommand");
                ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
                _galraliaOnlineBackupWorker.UserOperationCommand = value;
            }
        }

        public Boolean WorkerIsStarted
        {
            get
            {
                Logger.Info("get WorkerIsStarted");
                ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
                return _galraliaOnlineBackupWorker.Started;
            }
        }

        /// <summary>
        /// Serves as the heartbeat: written by the worker on every Progress call and by
        /// StopMonitoring when set to false, and read by the monitor on every active pass.
        /// </summary>
        public DateTime WorkerThreadLastUpdateTime
        {
            get
            {
                Logger.Info("get WorkerThreadActivityCounter");
                lock (_workerThreadLastUpdateLock)
                {
                    return _workerThreadLastUpdateTime;
                }
            }

            set
            {
                Logger.Info("set WorkerThreadActivityCounter");
                lock (_workerThreadLastUpdateLock)
                {
                    _workerThreadLastUpdateTime = value;
                }
            }
        }
        #endregion properties

        #region events
        /// <summary>
        /// Each of the five events keeps its own delegate field and lock. Every one is raised with
        /// this controller as sender and null as the event args.
        /// </summary>
        public virtual event EventHandler<EventArgs> EventListUpdated
        {
            add
            {
                Logger.Info("EventListUpdated add");
                lock (_eventListUpdatedEventLock)
                {
                    _eventListUpdatedDelegate += value;
                }
            }

            remove
            {
                Logger.Info("EventListUpdated remove");
                lock (_eventListUpdatedEventLock)
                {
                    _eventListUpdatedDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Raised from the worker error handler after MillisecondsSinceError has been copied, so
        /// handlers can read the new value.
        /// </summary>
        public virtual event EventHandler<EventArgs> ServiceErrorOccured
        {
            add
            {
                Logger.Info("ServiceErrorOccured add");
                lock (_serviceErrorOccuredLock)
                {
                    _serviceErrorOccuredDelegate += value;
                }
            }

            remove
            {
                Logger.Info("ServiceErrorOccured remove");
                lock (_serviceErrorOccuredLock)
                {
                    _serviceErrorOccuredDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Raised when the worker signals Ending, after monitoring has been paused.
        /// </summary>
        public virtual event EventHandler<EventArgs> WorkerEnding
        {
            add
            {
                Logger.Info("WorkerThreadEnding add");
                lock (_workerEndingEventLock)
                {
                    _workerEndingDelegate += value;
                }
            }

            remove
            {
                Logger.Info("WorkerThreadEnding remove");
                lock (_workerEndingEventLock)
                {
                    _workerEndingDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Raised whenever the monitor signals an error, which happens on every pass while the
        /// heartbeat is older than the reaction time.
        /// </summary>
        public virtual event EventHandler<EventArgs> ServiceNotResponding
        {
            add
            {
                Logger.Info("ServiceNotResponding add");
                lock (_serviceNotRespondingEventLock)
                {
                    _serviceNotRespondingDelegate += value;
                }
            }

            remove
            {
                Logger.Info("ServiceNotResponding remove");
                lock (_serviceNotRespondingEventLock)
                {
                    _serviceNotRespondingDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Relayed from the worker's Working signal; its delegate is guarded by
        /// _connectedEventLock.
        /// </summary>
        public virtual event EventHandler<EventArgs> Working
        {
            add
            {
                Logger.Info("Working add");
                lock (_connectedEventLock)
                {
                    _workingDelegate += value;
                }
            }

            remove
            {
                Logger.Info("Working remove");
                lock (_connectedEventLock)
                {
                    _workingDelegate -= value;
                }
            }
        }
        #endregion events
        #endregion public Member

        #region IGalraliaOnlineBackupController Member

        #region methods
        /// <summary>
        /// Stops only the worker thread. The monitor thread keeps running, but its
        /// MonitoringStopped flag is left set, since a stopped worker sends no heartbeats.
        /// </summary>
        public void EndWorkerSession()
        {
            Logger.Info("EndSession");
            ErrorDetector.Requires(_galraliaOnlineBackupWorker.Thread != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor.Thread != null);

            // StopWorkerThread puts back whatever flag was set before the stop, so the explicit
            // true must come after it to stay in force.
            StopWorkerThread();
            StopMonitoring = true;

            ErrorDetector.Ensures(_galraliaOnlineBackupWorkerMonitor.Thread != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupWorker.Thread != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupWorker.Stopped);
        }

        /// <summary>
        /// Requires a running worker. StartWorkerThread needs a worker that is not started, so the
        /// stop must come first.
        /// </summary>
        public void RestartWorkerThread()
        {
            Logger.Info("RestartWorkerThread");
            ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorker.Started);

            StopWorkerThread();
            StartWorkerThread();

            ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorker.Started);
        }

        /// <summary>
        /// Needs the monitor thread already running, as the constructor leaves it. Only the worker
        /// thread and the stall check are started here.
        /// </summary>
        public void StartWorkerSession()
        {
            Logger.Info("StartSession");
            ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor.Started);

            StartWorkerThread();
            // This goes through StopMonitoring, so the heartbeat is refreshed before the check
            // begins.
            StopMonitoring = false;

            ErrorDetector.Ensures(_galraliaOnlineBackupWorker.Started);
        }

        /// <summary>
        /// Ends the monitor thread itself, not just the check, and nothing shown here starts it
        /// again.
        /// </summary>
        public void StopWorkerMonitorThread()
        {
            Logger.Info("StopWorkerMonitorThread");
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor.Started);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor.Thread != null);

            // Checking is paused before Stop, so a pass that wakes during shutdown does not report
            // the worker.
            _galraliaOnlineBackupWorkerMonitor.MonitoringStopped = true;
            _galraliaOnlineBackupWorkerMonitor.Stop();
            // The monitor tests Stopping only after each sleep, so ending can take up to one
            // MonitoringIntervall. If the join times out, the thread is aborted.
            if (!_galraliaOnlineBackupWorkerMonitor.Thread.Join(Settings.Default.WaitForWorkerThreadToEndTimeSpan))
            {
                _galraliaOnlineBackupWorkerMonitor.Abort();
            }

            ErrorDetector.Ensures(_galraliaOnlineBackupWorkerMonitor.Thread != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupWorkerMonitor.Stopped);

        }

        /// <summary>
        /// Delegates to the worker, which updates OnlineBackupEvents on success. Returns false if
        /// the event fetch failed.
        /// </summary>
        public Boolean RefreshEventList()
        {
            Logger.Info("RefreshEventList");
            ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);

            return _galraliaOnlineBackupWorker.RefreshEventList();
        }
        #endregion methods
        #endregion IGalraliaOnlineBackupController Member

        #region private Member
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly GalraliaOnlineBackupWorker _galraliaOnlineBackupWorker;
        private readonly GalraliaOnlineBackupWorkerMonitor _galraliaOnlineBackupWorkerMonitor;
        private readonly object _connectedEventLock = new object();
        private readonly object _currentOperationLock = new object();
        private readonly object _eventListUpdatedEventLock = new object();
        private readonly object _millisecondsSinceErrorLock = new object();
        private readonly object _monitoringIntervallLock = new object();
        private readonly object _onlineBackupEventsLock = new object();
        private readonly object _serviceErrorOccuredLock = new object();
        private readonly object _serviceNotRespondingEventLock = new object();
        private readonly object _workerEndingEventLock = new object();
        private readonly object _stopMonitoringLock = new object();
        private readonly object _workerSleepIntervallLock = new object();
        private readonly object _workerThreadLastUpdateLock = new object();
        private EventHandler<EventArgs> _eventListUpdatedDelegate;
        /// <summary>
        /// Starts as an empty list, so the getter never returns null before the first refresh.
        /// </summary>
        private ReadOnlyCollection<OnlineBackupEvent> _onlineBackupEvents = new ReadOnlyCollection<OnlineBackupEvent>(new List<OnlineBackupEvent>());
        private Double _millisecondsSinceError;
        /// <summary>
        /// Stamped at construction. Starting the monitor with checking paused keeps this early
        /// stamp from being judged.
        /// </summary>
        private DateTime _workerThreadLastUpdateTime = DateTime.Now;
        /// <summary>
        /// Starts as true, so a Resume with no earlier Suspend leaves monitoring paused.
        /// </summary>
        private bool _monitoringStoppedBeforeSuspend = true;

        private EventHandler<EventArgs> _serviceErrorOccuredDelegate;
        private EventHandler<EventArgs> _serviceNotRespondingDelegate;
        private EventHandler<EventArgs> _workingDelegate;
        private EventHandler<EventArgs> _workerEndingDelegate;

        /// <summary>
        /// Runs once, from the constructor; a second call would fail the not-started precondition.
        /// </summary>
        private void StartWorkerMonitorThread()
        {
            Logger.Info("StartWorkerMonitorThread");
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);
            ErrorDetector.Requires(!_galraliaOnlineBackupWorkerMonitor.Started);

            // Set before Start so the monitor's first pass cannot judge a heartbeat taken before
            // any worker was running.
            _galraliaOnlineBackupWorkerMonitor.MonitoringStopped = true;
            _galraliaOnlineBackupWorkerMonitor.Start();
            _galraliaOnlineBackupWorkerMonitor.ThreadPriority = ThreadPriority.BelowNormal;

            ErrorDetector.Ensures(_galraliaOnlineBackupWorkerMonitor.Started);
        }

        private void StartWorkerThread()
        {
            Logger.Info("StartWorkerThread");
            ErrorDetector.Requires(_galraliaOnlineBackupWorker != null);
            ErrorDetector.Requires(!_galraliaOnlineBackupWorker.Started);

            _galraliaOnlineBackupWorker.Start();
            _galraliaOnlineBackupWorker.ThreadPriority = ThreadPriority.BelowNormal;

            ErrorDetector.Ensures(_galraliaOnlineBackupWorker.Started);
        }

        private void StopWorkerThread()
        {
            Logger.Info("StopWorkerThread");
            ErrorDetector.Requires(_galraliaOnlineBackupWorker.Thread != null);

            // Monitoring is paused while the worker stops, because a stopping worker sends no
            // heartbeats and would otherwise be reported as not responding. The previous flag is
            // restored afterwards through StopMonitoring, which refreshes the heartbeat.
            var monitoringStopped = _galraliaOnlineBackupWorkerMonitor.MonitoringStopped;
            _galraliaOnlineBackupWorkerMonitor.MonitoringStopped = true;
            _galraliaOnlineBackupWorker.Stop();
            // Waits up to WaitForWorkerThreadToEndTimeSpan for the worker to finish. Join returns
            // false on timeout, and then the thread is aborted.
            if (!_galraliaOnlineBackupWorker.Thread.Join(Settings.Default.WaitForWorkerThreadToEndTimeSpan))
            {
                _galraliaOnlineBackupWorker.Abort();
            }
            StopMonitoring = monitoringStopped;

            ErrorDetector.Ensures(_galraliaOnlineBackupWorker.Thread != null);
            ErrorDetector.Ensures(_galraliaOnlineBackupWorker.Stopped);
        }

        /// <summary>
        /// No heartbeats arrive while the machine is suspended, so monitoring is paused. On resume
        /// the flag from before the suspend is restored through StopMonitoring, which refreshes
        /// the heartbeat.
        /// </summary>
        private void SystemEventsPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            ErrorDetector.Requires(e != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);

            if (e.Mode == PowerModes.Suspend)
            {
                // The flag is stored so that a worker session paused before the suspend is not
                // turned back on at resume.
                _monitoringStoppedBeforeSuspend = _galraliaOnlineBackupWorkerMonitor.MonitoringStopped;
                _galraliaOnlineBackupWorkerMonitor.MonitoringStopped = true;
            }

            if (e.Mode == PowerModes.Resume)
            {
                StopMonitoring = _monitoringStoppedBeforeSuspend;
            }
        }

        /// <summary>
        /// This toggle pauses monitoring and restores the previous flag through StopMonitoring,
        /// which restamps WorkerThreadLastUpdateTime, so a clock jump is not counted as a stall.
        /// </summary>
        private void SystemEventsTimeChanged(object sender, EventArgs e)
        {
            ErrorDetector.Requires(e != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);

            var monitoringStopped = _galraliaOnlineBackupWorkerMonitor.MonitoringStopped;
            _galraliaOnlineBackupWorkerMonitor.MonitoringStopped = true;
            StopMonitoring = monitoringStopped;
        }

        /// <summary>
        /// Pauses checking because an ending worker sends no more heartbeats, then relays the
        /// signal as WorkerEnding.
        /// </summary>
        private void GalraliaOnlineBackupWorkerEnding(object sender, EventArgs e)
        {
            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorker == sender);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);

            StopMonitoring = true;
            EventHandler<EventArgs> workerEndingDelegateCopy;
            lock (_workerEndingEventLock)
            {
                workerEndingDelegateCopy = _workerEndingDelegate;
            }
            if (workerEndingDelegateCopy != null)
            {
                workerEndingDelegateCopy(this, null);
            }
        }

        private void GalraliaOnlineBackupWorkerErrorOccured(object sender, EventArgs e)
        {
            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorker == sender);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor != null);

            // Checking is paused while subscribers handle the error, so slow handling is not also
            // reported as a stall.
            StopMonitoring = true;
            MillisecondsSinceError = _galraliaOnlineBackupWorker.MillisecondsSinceError;

            EventHandler<EventArgs> serviceErrorOccuredCopy;
            lock (_serviceNotRespondingEventLock)
            {
                serviceErrorOccuredCopy = _serviceErrorOccuredDelegate;
            }
            if (serviceErrorOccuredCopy != null)
            {
                serviceErrorOccuredCopy(this, null);
            }
            // Checking is re-enabled after the handlers return, even if it was paused before the
            // error. The setter restamps the heartbeat as it does so.
            StopMonitoring = false;
        }

        /// <summary>
        /// Runs when the monitor finds a stale heartbeat and relays it as ServiceNotResponding.
        /// </summary>
        private void GalraliaOnlineBackupWorkerMonitorErrorOccured(object sender, EventArgs e)
        {
            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorkerMonitor == sender);

            EventHandler<EventArgs> serviceNotRespondingCopy;
            lock (_serviceNotRespondingEventLock)
            {
                serviceNotRespondingCopy = _serviceNotRespondingDelegate;
            }
            if (serviceNotRespondingCopy != null)
            {
                serviceNotRespondingCopy(this, null);
            }
        }

        private void GalraliaOnlineBackupWorkerWorking(object sender, EventArgs e)
        {
            ErrorDetector.Requires(sender != null);
            ErrorDetector.Requires(_galraliaOnlineBackupWorker == sender);

            EventHandler<EventArgs> workingDelegateCopy;
            lock (_connectedEventLock)
            {
                workingDelegateCopy = _workingDelegate;
            }
            if (workingDelegateCopy != null)
            {
                workingDelegateCopy(this, null);
            }
        }
        #endregion private Member
    }
}
