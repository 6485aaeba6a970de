using System;
using System.Collections.Generic;
using System.Transactions;
using Valvavel.Core.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
	/// <summary>
	/// Provides context to store and remove TransactionScope
	/// </summary>
	internal class BusinessLockingTransactionScope
	{
		#region Fields

		private Scope<BusinessLockingTransactionScope> _scope;
		private BusinessTransactionScope _transactionScope;
		private Dictionary<LockHandle, LockHandle[]> _lockedHandles;
		private bool _disposed;

		/// <summary>
		/// Static and shared by every instance. It must be set before any Lock, Unlock or disposal
		/// that still holds locks.
		/// </summary>
		private static IEntityLockingManager s_LockingManager = new InProcEntityLockingManager();

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Initialized a new instance of the <see cref="BusinessLockingTransactionScope"/> class.
		/// </summary>
		public BusinessLockingTransactionScope()
			: this(new Dictionary<LockHandle, LockHandle[]>())
		{ }

		/// <summary>
		/// Initialized a new instance of the <see cref="BusinessLockingTransactionScope"/> class.
		/// </summary>
		/// <param name="existingLocks">The existing locks.</param>
		internal BusinessLockingTransactionScope( Dictionary<LockHandle, LockHandle[]> existingLocks)
		{
			// The Scope is disposed last in ExecuteDispose, after the transaction scope and the
			// locks.
			_scope = new Scope<BusinessLockingTransactionScope>(this, false);
			// Creating this enters the transaction manager, so each instance opens its own
			// transaction.
			_transactionScope = new BusinessTransactionScope();

			// The dictionary is stored, not copied. Lock adds to it and Unlock removes from it, so
			// the caller that passed it must not keep using it.
			_lockedHandles = existingLocks;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Completes this instance.
		/// </summary>
		public void Complete()
		{
			CheckIfObjectIsDisposed();

			// Only marks the transaction as complete. Locks are untouched and the outcome is
			// settled when the instance is disposed.
			_transactionScope.Complete();
		}

		/// <summary>
		/// Disposes this instance and releases all associated resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Locks the specified lockable and stores it inside the current <see cref="TransactionScope"/>.
		/// </summary>
		/// <param name="lockable">The lockable.</param>
		public void Lock(ILockable lockable)
		{
			CheckIfObjectIsDisposed();

			if(null == lockable)
			{
				throw new ArgumentNullException("lockable");
			}

			LockHandle handle = lockable.GetLockingHandle();

			LockHandle[] dependendHandles = lockable.GetDependendHandles();
			// Null and empty dependent arrays both take the single-handle lock.
			if(null != dependendHandles && 0 != dependendHandles.Length)
			{
				s_LockingManager.Lock(handle, dependendHandles);
			}
			else
			{
              s_LockingManager.Lock(handle);
			}

			// Recorded only after the manager call returns, so a failed lock leaves no entry. The
			// indexer overwrites, so locking a handle twice keeps one entry with the latest
			// dependents.
			_lockedHandles[handle] = dependendHandles;
		}

		/// <summary>
		/// Locks the specified lockables and stores it inside the current <see cref="TransactionScope"/>.
		/// </summary>
		/// <param name="lockables">The lockables.</param>
		public void Lock(params ILockable[] lockables)
		{
			CheckIfObjectIsDisposed();

			if(null == lockables)
			{
				throw new ArgumentNullException("lockables");
			}

			// If one lockable fails, the earlier ones stay locked and recorded until Unlock or
			// disposal.
			for (int i = 0; i < lockables.Length; i++)
			{
				Lock(lockables[i]);
			}
		}

		#region	Destructor, dispose handling

		/// <summary>
		/// Destuctor of the class.
		/// </summary>
		~BusinessLockingTransactionScope()
		{
			// The finalizer path releases nothing. Locks are only released by an explicit Dispose.
			Dispose(false);
		}

		/// <summary>
		/// Disposes this instance but do not release locked handles (but set value to null)
		/// </summary>
		/// <returns>A dictionary of all currently locked handles .</returns>
		internal Dictionary<LockHandle,LockHandle[]> DisposeWithoutUnlock()
		{
			// Taken before ExecuteDispose, which sets the field to null when it holds entries. An
			// empty dictionary is returned unchanged.
			Dictionary<LockHandle, LockHandle[]> lockedHandles = _lockedHandles;

			// The transaction scope is disposed, but every lock stays held for the next owner.
			ExecuteDispose(true,false);

			return lockedHandles;
		}

		internal void Unlock(ILockable lockable)
		{
			CheckIfObjectIsDisposed();

			if (null == lockable)
			{
				throw new ArgumentNullException("lockable");
			}

			LockHandle handle = lockable.GetLockingHandle();

			LockHandle[] dependentHandles;
			// Only handles recorded here can be unlocked, including those handed over through the
			// constructor.
			if (false == _lockedHandles.TryGetValue(handle, out dependentHandles))
			{
				throw new KeyNotFoundException(string.Format(CultureInfo.InvariantCulture, "Specified lockable {0} was not locked in this scope", lockable));
			}

		    InternalUnlock(handle, dependentHandles);
		}

		internal void Unlock(params ILockable[] lockables)
		{
			CheckIfObjectIsDisposed();

			if (null == lockables)
			{
				throw new ArgumentNullException("lockables");
			}

			// Stops at the first lockable that is not found. Earlier ones are already unlocked.
			for (int i = 0; i < lockables.Length; i++)
			{
				Unlock(lockables[i]);
			}
		}


		private void CheckIfObjectIsDisposed()
		{
			if(_disposed)
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
		}

		private void ExecuteDispose(bool disposing, bool performUnlock)
		{
			if (!_disposed)
			{
				if(disposing)
				{
					// Done here because the public Dispose does not call it.
					GC.SuppressFinalize(this);

					if(null!=_transactionScope)
					{
						// The transaction is left before any lock is released, so the locks cover
						// the whole transaction.
						_transactionScope.Dispose();
						_transactionScope=null;
					}


					// Release all locks if it was not finally handed over to another currently open instance
					if(null!=_lockedHandles && 0!=_lockedHandles.Count)
					{
						if (performUnlock)
						{
							// release handles
							foreach (KeyValuePair<LockHandle, LockHandle[]> handleWithDependents in new List<KeyValuePair<LockHandle, LockHandle[]>>(_lockedHandles))
							{
								InternalUnlock(handleWithDependents.Key, handleWithDependents.Value);
							}
						}
						// set to null anyway
						_lockedHandles = null; 	
					}



					if (null != _scope)
					{
                        _scope.Dispose();
						_scope = null;
					}
				}
				// Set on the finalizer path too, so a later call never runs the managed cleanup.
				_disposed = true;
			}
		}

	    private void InternalUnlock(LockHandle handle, LockHandle[] dependentHandles)
	    {
	        // A non-null array, even an empty one, goes to the two-argument Unlock.
	        if (dependentHandles != null)
			{
				s_LockingManager.Unlock(handle, dependentHandles);
			}
			else
			{
				s_LockingManager.Unlock(handle);
			}

			// Removed only after the manager call returns. If that call throws, the entry stays.
			_lockedHandles.Remove(handle);
	    }

	    /// <summary>
		/// Dispose the transaction.
		/// </summary>
		/// <param name="disposing">Indicates whether explicit dispose was called.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Every dispose through this path releases the held locks. DisposeWithoutUnlock is the
			// only way to keep them.
			ExecuteDispose(disposing,true);
		}


		#endregion

		#endregion Methods

		#region Properties

		/// <summary>
		/// Gets or sets the locking manager.
		/// </summary>
		public static IEntityLockingManager LockingManager
		{
			get { return s_LockingManager; }
			set { s_LockingManager = value; }
		}

		#endregion Properties
	}
}
