/*
 * Runs queued commands against a wrapped service on a background thread that the constructor
 * starts. Subclasses enqueue work through Queue, and the thread calls Run each time the queue
 * signals a new command. Dispose signals the shutdown event and blocks until the thread exits,
 * while the finalizer path releases nothing.
 */
using System;
using System.Threading;
using Tallatix.ApplicationFrame.Infrastructure.Commands;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public abstract class ServiceProxy<TService> : IDisposable
        where TService : ISupportsTimeout
    {
        private readonly CommandQueueExecutor _queue = new CommandQueueExecutor();
        private readonly ManualResetEvent _shutdownEvent = new ManualResetEvent(false);
        private readonly TService _service;
        private readonly Thread _thread;

        protected TService Service
        {
            get { return _service; }
        }

        protected CommandQueueExecutor Queue
        {
            get { return _queue; }
        }

        protected ServiceProxy(TService service)
        {
            this._service = service;
            this._thread = new Thread(ThreadHandler);
            this._thread.IsBackground = true;
            this._thread.Start();
        }

        ~ServiceProxy()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _shutdownEvent.Set();
                // Join returns only after any Run in progress has finished.
                this._thread.Join();
            }
        }

        private void ThreadHandler()
        {
            // Shutdown sits at index 0, so a WaitAny result of 0 ends the loop; when both handles
            // are signalled, WaitAny reports the lowest index, so shutdown wins.
            WaitHandle[] waitHandles = new WaitHandle[]
           {
             _shutdownEvent,
             _queue.NewCommandWaitHandle,
           };
            while (WaitHandle.WaitAny(waitHandles) != 0)
            {
                _queue.Run();
            }
        }
    }
}
