/*
 * Defines what a backup controller must offer its callers: events raised when the event list
 * changes, the service errs or stops responding, and work runs or ends; state for commands,
 * progress, error timing and monitoring; and calls that start, end and restart the worker and stop
 * its monitor thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Interfaces
{
    /// <summary>
    /// "Galralia" is kept as spelled in the public name, so the spelling warning is suppressed.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Galralia")]
    public interface IGalraliaOnlineBackupController
    {
        event EventHandler<EventArgs> EventListUpdated;
        event EventHandler<EventArgs> ServiceErrorOccured;
        event EventHandler<EventArgs> ServiceNotResponding;
        event EventHandler<EventArgs> Working;
        event EventHandler<EventArgs> WorkerEnding;

        /// <summary>
        /// Read-only here, unlike UserOperationCommand below, so callers can see the current
        /// command but not replace it through this interface.
        /// </summary>
        OperationCommand CurrentOperationCommand { get; }
        ProgressInfo CurrentProgressInfo { get; set; }
        double MillisecondsSinceError { get; set; }
        int MonitoringIntervall { get; set; }
        ReadOnlyCollection<OnlineBackupEvent> OnlineBackupEvents { get; set; }
        bool StopMonitoring { get; set; }
        OperationCommand UserOperationCommand { get; set; }
        bool WorkerIsStarted { get; }
        DateTime WorkerThreadLastUpdateTime { get; set; }

        void EndWorkerSession();
        void RestartWorkerThread();
        void StartWorkerSession();
        void StopWorkerMonitorThread();
        /// <summary>
        /// The only member here that returns a value, a bool, where the other operations return
        /// void.
        /// </summary>
        bool RefreshEventList();
    }
}
