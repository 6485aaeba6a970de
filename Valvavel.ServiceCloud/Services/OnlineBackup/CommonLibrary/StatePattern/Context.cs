using System;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Interfaces;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern
{
    /// <summary>
    /// Provides a context for the state pattern algorithm.
    /// </summary>
    /// <typeparam name="T">Type of state.</typeparam>
    public class Context<T> : IContext<T> where T : class
    {
        #region Members

        /// <summary>
        /// Instance of an <see cref="IErrorDetector"/> object.
        /// </summary>
        private static readonly IErrorDetector 
            ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        
        /// <summary>
        /// Object used for instance locking.
        /// </summary>
        private readonly object 
            _currentStateLock = new object();
        
        /// <summary>
        /// Object used for instance locking.
        /// </summary>
        private readonly object 
            _lastStateLock = new object();

        /// <summary>
        /// Stores an <see cref="Logger"/> object.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Stores the current state.
        /// </summary>
        private volatile T _currentState;
        
        /// <summary>
        /// Stores the last state.
        /// </summary>
        private volatile T _lastState;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the current state.
        /// </summary>
        /// <value>The current state.</value>
        public virtual T CurrentState
        {
            // The getter throws a precondition error while no state has been set, so reading
            // CurrentState on a fresh context fails rather than returning null; LastState is the
            // null-safe read.
            get
            {
                Logger.Info("get CurrentState");
                ErrorDetector.Requires(_currentState != null);
                lock (_currentStateLock)
                {
                    return _currentState;
                }
            }

            set
            {
                Logger.Info("set CurrentState");
                // A null state is rejected here, so LastState can only ever hold null or a value
                // that once passed this check.
                ErrorDetector.Requires(value != null);
                lock (_currentStateLock)
                {
                    // The last-state lock is taken inside the current-state lock; any other code
                    // that needs both must take them in the same order.
                    lock (_lastStateLock)
                    {
                        // The previous current state moves to LastState before the new value
                        // lands; setting the same state twice makes both properties equal.
                        _lastState = _currentState;
                    }

                    _currentState = value;
                }
            }
        }

        /// <summary>
        /// Gets the last state.
        /// </summary>
        /// <value>The last state.</value>
        public T LastState
        {
            get
            {
                Logger.Info("get LastState");
                lock (_lastStateLock)
                {
                    return _lastState;
                }
            }
        }
        #endregion
        }
    }
