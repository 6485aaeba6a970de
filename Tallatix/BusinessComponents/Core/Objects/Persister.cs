using System;
using System.Globalization;
using Tallatix.BusinessComponents.Core.Objects.Interfaces;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Base class for all persisters.
    /// </summary>
    public class Persister : IDisposable
    {
        #region fields

        private Valvavel.Core.Persistence.IEntity _entity;
        private Valvavel.Core.Persistence.IQueryEntity _queryEntity;
        private EditableObjectBase _owningObject;
        private bool _isDisposed = false;
        private bool _noEntityScope = false;

        #region Diagnostics for code, which uses Dispose

        /// <summary>
        /// The total number of instances of this class.
        /// When the garbage collector destroys an instance, this counter will not be decreased.
        /// </summary>
        private static int _counter = 0;

        /// <summary>
        /// The instance id is increased for each instance of this class when it is created. It is not changed afterwards.
        /// </summary>
        private int _instanceId;

        /// <summary>
        /// Holds the lowest instance id of all instances of this class which were not disposed. This
        /// field is only used for debugging purposes.
        /// </summary>
        private static int _lowestInstanceId = 0;

        /// <summary>
        /// Holds a value indicating whether the assertion for a missing call to Dispose() was shown at least once.
        /// This field is only used for debugging purposes.
        /// </summary>
        private static bool _disposeAssertionShown = false;

        #endregion
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Persister" /> class.
        /// </summary>
        public Persister()
        {
            // Ids start at 1 and the counter is never decreased, so each id is unique and 0 never
            // names a real instance.
            _instanceId = ++_counter;
        }

        #endregion
        #region destructors

        /// <summary>
        /// Finalizes an instance of the <see cref="Persister" /> class.
        /// </summary>
        ~Persister()
        {
            // Reaching this means Dispose() was never called, because Dispose() suppresses
            // finalization.
            this.Dispose(false);
        }

        #endregion
        #region methods

        /// <summary>
        /// Dispose alternative, which ist called when C++ handles an object of this type. Although .NET translates the
        /// Dispose method into a C++ method with the same name, it will NOT override the inherited Dispose().
        /// </summary>
        protected void DisposeForCpp()
        {
            // Goes through the public Dispose() so that finalization is also suppressed on this
            // path.
            this.Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Performs tasks defined by the application associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running later and logging a missing Dispose for an object
            // that was disposed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs tasks defined by the application associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">Indicates whether this method was called within Dispose (disposing == true) or the finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Each instance is cleaned up or reported at most once; later calls do nothing.
            if (!_isDisposed)
            {
                // Finalizer path: neither cleanup hook runs here; the missed Dispose is only
                // recorded and logged.
                if (disposing == false)
                {
                    // 0 means no undisposed instance has been recorded yet. For example, if
                    // instances 7 and then 3 are finalized without Dispose, the value becomes 7
                    // and then 3.
                    if (_instanceId < _lowestInstanceId || _lowestInstanceId == 0)
                    {
                        _lowestInstanceId = _instanceId;
                    }


                    // Logs the concrete runtime type so the derived class that was not disposed
                    // can be identified.
                    Log<Persister>.Debug(string.Format(CultureInfo.InvariantCulture, "An object of type '{0}' (instanceId={1}) was not explicitly disposed. Lowest instanceId={2}.", new object[] { this.GetType(), _instanceId, _lowestInstanceId }));
                    

                    if (_disposeAssertionShown == false)
                    {

                        _disposeAssertionShown = true;
                    }

                    _isDisposed = true;
                }
                else
                {
                    if (disposing)
                    {
                        // Managed cleanup always runs before unmanaged cleanup.
                        ManagedCleanup();
                    }

                    UnmanagedCleanup();
                }
            }
            // Set on both paths, so a Dispose() after finalization, or a second Dispose(), skips
            // all work.
            _isDisposed = true;
        }

        /// <summary>
        /// Disposes all disposable and non-disposable objects that are owned by this class.
        /// </summary>
        protected virtual void ManagedCleanup()
        {
        }

        /// <summary>
        /// Free unmanaged resources.
        /// </summary>
        protected virtual void UnmanagedCleanup()
        {
        }

        #endregion
        #region persister methods

        /// <summary>
        /// Gets or sets the entity to be persisted.
        /// </summary>
        /// <value>The entity to be persisted.</value>
        public Valvavel.Core.Persistence.IEntity Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
            }
        }

        /// <summary>
        /// Gets or sets the QueryEntity to be persisted.
        /// </summary>
        /// <value>The entity to be persisted.</value>
        public Valvavel.Core.Persistence.IQueryEntity QueryEntity
        {
            get { return _queryEntity; }
            set
            {
                _queryEntity = value;
            }
        }
        /// <summary>
        /// Gets or sets the BusinessObject which is persisted by this olbject. This object must derive from EditableObjectBase.
        /// </summary>
        /// <value>The BusinessObject instance.</value>
        public EditableObjectBase OwningObject
        {
            get { return _owningObject; }
            set { _owningObject = value; }
        }

        /// <summary>
        /// This method is called before the deep save begins. It can be used to execute logic that must be done
        /// before any persisting code starts at all.
        /// </summary>
        public virtual void PreShallowSave()
        {
        }

        /// <summary>
        /// Writes the current values of this object to the entity.
        /// </summary>
        public virtual void ShallowSave()
        {
        }

        /// <summary>
        /// Deletes this object.
        /// </summary>
        /// <remarks>
        /// The default behaviour is to delete this object and nothing else. This should be overloaded if child objects
        /// must be taken into account when deleting this object.
        /// </remarks>
        public virtual void ShallowDelete()
        {
        }

        #region entity database interface (TransactionScope replacements)

        /// <summary>
        /// Starts a new transaction in this persist context. A transaction must exist before calling
        /// Commit() or Rollback().
        /// </summary>
        public virtual void BeginTransaction()
        {
        }

        /// <summary>
        /// Commits a pending transaction. A transaction must exist before calling
        /// Commit() or the data will lost.
        /// </summary>
        public virtual void Commit()
        {
        }

        /// <summary>
        /// Do a rollback on active transaction.
        /// </summary>
        public virtual void Rollback()
        {
        }

        #endregion        // entity database interface methods

        #endregion        // persister methods

        /// <summary>
        /// This value indicates whether or not this critter should make use of an entity scope. In most cases
        /// you should leave the default, which makes critters use the standard 
        /// </summary>
        /// <value>
        /// 	<c>true</c> if no entity scope; otherwise, <c>false</c>.
        /// </value>
        public bool NoEntityScope
        {
            get { return _noEntityScope; }
            // Only derived classes can change this, and it stays false unless they set it.
            protected set { _noEntityScope = value; }
        } 

        #endregion        // methods
    }
}
