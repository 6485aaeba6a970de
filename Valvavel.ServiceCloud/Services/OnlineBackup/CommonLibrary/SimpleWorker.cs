using System;
using System.Threading;

using System.Diagnostics.CodeAnalysis;

using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary
{
    using System;

    /// <summary>
    /// Provides a thread that could be started and stopped.
    /// </summary>
    public abstract class SimpleWorker
    {
        #region Fields

        /// <summary>
        /// Stores an <see cref="IErrorDetector"/> instance.
        /// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;

        /// <summary>
        /// Stores an <see cref="IExceptionHandler"/> instance.
        /// </summary>
        private static readonly IExceptionHandler ExceptionHandler = ExceptionHandlerManager.CurrentExceptionHandler;
    
        /// <summary>
        /// An object instance used for locking the current instance.
        /// </summary>
        private readonly object _stateLock = new object();

        /// <summary>
        /// Stores the instance of an <see cref="EventHandler{TEventArgs}"/>.
        /// </summary>
        private EventHandler<EventArgs> _endingDelegate;

        /// <summary>
        /// Stores the instance of an <see cref="EventHandler{TEventArgs}"/>.
        /// </summary>
        private EventHandler<EventArgs> _errorOccuredDelegate;

        /// <summary>
        /// Stores the different states of the thread.
        /// </summary>
        private volatile ThreadState _threadState = ThreadState.Stopped;

        /// <summary>
        /// Stores the instance of the thread to start and stop.
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// Stores the instance of an <see cref="EventHandler{TEventArgs}"/>.
        /// </summary>
        private EventHandler<EventArgs> _workingDelegate;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when an error occurs.
        /// </summary>
        public virtual event EventHandler<EventArgs> ErrorOccured
        {
            add
            {
                Logger.Info("ErrorOccured add");
                lock (_stateLock)
                {
                    _errorOccuredDelegate += value;
                }
            }

            remove
            {
                Logger.Info("ErrorOccured remove");
                lock (_stateLock)
                {
                    _errorOccuredDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Occurs when the thread is working.
        /// </summary>
        public virtual event EventHandler<EventArgs> Working
        {
            add
            {
                Logger.Info("Working add");
                lock (_stateLock)
                {
                    _workingDelegate += value;
                }
            }

            remove
            {
                Logger.Info("Working remove");
                lock (_stateLock)
                {
                    _workingDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Occurs when the thread is ending.
        /// </summary>
        public virtual event EventHandler<EventArgs> Ending
        {
            add
            {
                Logger.Info("Ending add");
                lock (_stateLock)
                {
                    _endingDelegate += value;
                }
            }

            remove
            {
                Logger.Info("Ending remove");
                lock (_stateLock)
                {
                    _endingDelegate -= value;
                }
            }
        }

        #endregion

        #region Properties 

        /// <summary>
        /// Gets a value indicating whether the worker thread is started state.
        /// </summary>
        /// <value>
        /// <c>true</c> if started; otherwise, <c>false</c>.
        /// </value>
        public bool Started
        {
            get
            {
                Logger.Info("get Started");
                lock (_stateLock)
                {
                    return _threadState == ThreadState.Started;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the worker thread is in stopped state.
        /// </summary>
        /// <value><c>true</c> if stopped; otherwise, <c>false</c>.</value>
        public bool Stopped
        {
            get
            {
                Logger.Info("get Stopped");
                lock (_stateLock)
                {
                    return _threadState == ThreadState.Stopped;
                }
            }

            private set
            {
                Logger.Info("get Stopped");
                ErrorDetector.Requires(value == true);

                lock (_stateLock)
                {
                    if (value)
                    {
                        _threadState = ThreadState.Stopped;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the worker thread is in stopping state.
        /// </summary>
        /// <value><c>true</c> if stopping; otherwise, <c>false</c>.</value>
        public bool Stopping
        {
            get
            {
                Logger.Info("get Stopping");
                lock (_stateLock)
                {
                    return _threadState == ThreadState.Stopping;
                }
            }
        }

        /// <summary>
        /// Gets an instance of the current worker thread.
        /// </summary>
        public Thread Thread
        {
            get
            {
                Logger.Info("get Thread");
                lock (_stateLock)
                {
                    return _thread;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current thread priority.
        /// </summary>
        public ThreadPriority ThreadPriority
        {
            get
            {
                Logger.Info("get ThreadPriority");
                ErrorDetector.Requires(this._thread != null);
                lock (_stateLock)
                {
                    return _thread.Priority;
                }
            }

            set
            {
                Logger.Info("set ThreadPriority");
                ErrorDetector.Requires(this._thread != null);
                lock (_stateLock)
                {
                    _thread.Priority = value; 
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the implementation of the thread.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Impl")]
        [SuppressMessage(
            "Microsoft.Naming", 
            "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
        protected abstract void RunImpl();
        #endregion

        #region Virtual methods

        /// <summary>
        /// Aborts the thread.
        /// </summary>
        /// <remarks>
        /// Typically <see cref="Abort"/> is used for implementing <see cref="Stop"/>.<br/>
        /// For aborting the thread the thread state is important. Only if the threads
        /// is in state 'Stopping' (<seealso cref="Stopping"/>) the abortion of the thread should be done.
        /// </remarks>
        public virtual void Abort()
        {
            ErrorDetector.Requires(this._threadState == ThreadState.Stopping);
            ErrorDetector.Requires(this._thread != null);

            Logger.Info("Abort");

            // NOTE: see article 'ThreadAbortException'.
            try
            {
                _thread.Abort();
            }
            catch (ThreadAbortException exception)
            {
                Logger.Info("Thread aborted");

                Thread.ResetAbort();
                ExceptionHandler.ProtocolException(exception);
                this._threadState = ThreadState.Stopped;
            }

            // NOTE: see article 'Thread-Lifecycle: Stopping a Thread': Thread.Join() after the Thread.Abort().
            if (this._thread != Thread.CurrentThread)
            {
                this._thread.Join();
            }
        }

        /// <summary>
        /// Creates the thread.
        /// </summary>
        public void CreateThread()
        {
            Logger.Info("CreateThread");

            ErrorDetector.Requires(this._thread == null);

            lock (_stateLock)
            {
                this._thread = new Thread(Run);

                // NOTE: Typically we want that the thread shuts down when the application is closing.
                this._thread.IsBackground = true;
            }
        }

        /// <summary>
        /// Runs the thread.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design", 
            "CA1031:DoNotCatchGeneralExceptionTypes", 
            Justification = "MainThread")]
        public virtual void Run()
        {
            Logger.Info("Run start");

            try
            {
                Logger.Info("RunImpl starting");

                // NOTE: Typically you implements your executing code of the thread in <see cref="RunImpl"/>.
                RunImpl();

                Logger.Info("RunImpl ended");
            }
            catch (Exception exception)
            {
                ExceptionHandler.ProtocolException(exception);
                this.PulseError();
            }
            finally
            {
                Logger.Info("Run finally block");
                this.PulseEnding();
                this.Stopped = true;
            }
        }

        /// <summary>
        /// Starts the thread.
        /// </summary>
        public virtual void Start()
        {
            Logger.Info("Start");

            lock (_stateLock)
            {
                ErrorDetector.Requires(this._threadState == ThreadState.Stopped);

                // NOTE: this._thread needs to be null to ensure that CreateThread can be called.
                this._thread = null;

                this.CreateThread();

                if (this._thread != null)
                {
                    this._thread.Start();
                }

                this._threadState = ThreadState.Started;
            }
        }

        /// <summary>
        /// Stops the thread.
        /// </summary>
        public virtual void Stop()
        {
            Logger.Info("Stop");

            lock (_stateLock)
            {
                if (this._threadState == ThreadState.Started)
                {
                    this._threadState = ThreadState.Stopping;
                }
            }
        }

        #endregion

        #region Pulse Methods

        /// <summary>
        /// Pulses if an error occurs.
        /// </summary>
        protected virtual void PulseError()
        {
            Logger.Info("PulseError");

            // Copy to a temporary variable to be thread-safe
            EventHandler<EventArgs> tmp;
            lock (_stateLock)
            {
                tmp = this._errorOccuredDelegate;    
            }
            
            if (tmp != null)
            {
                tmp(this, null);
            }
        }

        /// <summary>
        /// Pulses if the thread is working.
        /// </summary>
        protected virtual void PulseWorking()
        {
            Logger.Info("PulseWorking");

            // Copy to a temporary variable to be thread-safe
            EventHandler<EventArgs> tmp;
            lock (_stateLock)
            {
                tmp = this._workingDelegate;    
            }

            if (tmp != null)
            {
                tmp(this, null);
            }
        }

        /// <summary>
        /// Pulses if the thread is ending.
        /// </summary>
        protected virtual void PulseEnding()
        {
            Logger.Info("PulseEnding");

            // Copy to a temporary variable to be thread-safe
            EventHandler<EventArgs> tmp;
            lock (_stateLock)
            {
                tmp = this._endingDelegate;    
            }

            if (tmp != null)
            {
                tmp(this, null);
            }
        }

        #endregion

        #region Logging

        /// <summary>
        /// An <see cref="Logger"/> for logging purposes.
        /// </summary>
        private static readonly Logger 
            Logger = LogManager.GetCurrentClassLogger();
        
        #endregion
    }
}
