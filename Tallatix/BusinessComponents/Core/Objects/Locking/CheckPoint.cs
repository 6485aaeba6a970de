using System;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
	/// <summary>
	/// A check point class to manage certain phases during complex business transactions.
	/// </summary>
	/// <remarks>
	/// A check point can substitute several transaction scopes. It allows to lock and unlock several objects 
	/// during a long running process. Each time commit() resp. rollback() is called all already locked objects
	/// stay locked (including parent objects and parent objects of them) and new objects can be locked.
	/// To no longer lock specific obects the unlock() methods can be called before calling commit() or rollback().
	/// Any transaction actions cannot be controlled with this class.
	/// 
	/// To release all resources the check point instance has to be disposed by calling dispose().
	/// </remarks>
	internal class CheckPoint : IDisposable
	{
		#region Fields

		/// <summary>
		/// Replaced at every Commit and Rollback. Kept locks move from each scope to the next in
		/// the same dictionary.
		/// </summary>
		private BusinessLockingTransactionScope _scope;
		private bool _disposed = false;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CheckPoint"/> class.
		/// Internally a LockingTransaction scope is used to support the locking actions.
		/// </summary>
		public CheckPoint()
		{
			_scope = new BusinessLockingTransactionScope();
		}

		#endregion Constructors

		#region Methods
		#region IDisposable Member

		/// <summary>
		/// Releases all resources used by this <see cref="CheckPoint"/>.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		#endregion

		/// <summary>
		/// Commit changes made since last checkpoint and keep locked kits and business objects.
		/// </summary>
		public void Commit()
		{
			Commit(UnlockOption.KeepLocks);
		}

		/// <summary>
		/// Commit changes made since last checkpoint and decide whether already locked kits and business objects should
		/// be unlocked or not.
		/// </summary>
		/// <param name="unlockObjects">Indicates wether already locked kits and business objects should
		/// be unlocked or not.</param>
		public void Commit(UnlockOption unlockObjects)
		{
			CheckIfObjectIsDisposed();

			// Must come before EnterNewScope, which disposes the scope. Disposing without Complete
			// rolls back the stage.
			_scope.Complete();
			EnterNewScope(unlockObjects);
		}

		/// <summary>
		/// Locks the specified kit instance and stores it for the corresponding check point.
		/// </summary>
		/// <exception cref="BusinessKitObjectLockedException">
		/// Thrown if the kit can not be locked and already complete relevant for locking tree to the kit is relocked.
		/// </exception>        
		public void Lock(ILockable lockable)
		{
			// Null is checked before disposal, so a null argument throws ArgumentNullException
			// even after Dispose.
			if ( null == lockable )
			{
				throw new ArgumentNullException("lockable");
			}

			CheckIfObjectIsDisposed();
			_scope.Lock(lockable);
		}

		/// <summary>
		/// Locks the specified kits and stores it for the corresponding check point.
		/// </summary>
		/// <exception cref="BusinessKitObjectLockedException">
		/// Thrown if a kit of the array can not be locked.
		/// </exception>        
		public void Lock(params ILockable[] lockables)
		{
			if (null == lockables)
			{
				throw new ArgumentNullException("lockables");
			}

			CheckIfObjectIsDisposed();
            _scope.Lock(lockables);
		}

		/// <summary>
		/// Abort all changes made in transactional objects, but keep locked kits and business objects.
		/// </summary>
		public void Rollback()
		{
			Rollback(UnlockOption.KeepLocks);
		}

		/// <summary>
		/// Abort all changes made in transactional objects and decide whether already locked kits and 
		/// business objects should be unlocked or not.
		/// </summary>
		/// <param name="unlockObjects">Indicates wether already locked kits and business objects should
		/// be unlocked or not.</param>
		public void Rollback(UnlockOption unlockObjects)
		{
			CheckIfObjectIsDisposed();

			// The old scope is disposed without Complete, which rolls back its transaction.
			EnterNewScope(unlockObjects);
		}

		#region Destructor, dispose handling

		/// <summary>
		/// Destructor of the class.
		/// </summary>
		~CheckPoint()
		{
			// Nothing is released on this path. Held locks stay held unless Dispose is called.
			Dispose(false);
		}

		private void CheckIfObjectIsDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
		}

		private void EnterNewScope(UnlockOption unlockObjects)
		{
			if (unlockObjects == UnlockOption.UnLock)
			{
				// Releases every held lock, including those kept through earlier check points. The
				// new scope starts empty.
				this._scope.Dispose();
				// Built after the old scope is disposed, so the old transaction is left before the
				// new one is entered.
				_scope = new BusinessLockingTransactionScope();
			}
			else
			{
				// Any value other than UnLock keeps the locks. The same dictionary is handed to
				// the new scope.
				Dictionary<LockHandle, LockHandle[]> existingLocks = this._scope.DisposeWithoutUnlock();
                _scope = new BusinessLockingTransactionScope(existingLocks);
			}
		}

		/// <summary>
		/// Unlocks the specified kit instance and removes it from the corresponding check point.
		/// </summary>
		/// <exception cref="KeyNotFoundException">
		/// Thrown if the kit is currently not locked.
		/// </exception>        
		public void Unlock(ILockable lockable)
		{
			if (null == lockable)
			{
				throw new ArgumentNullException("lockable");
			}

			CheckIfObjectIsDisposed();
			this._scope.Unlock(lockable);
		}

		/// <summary>
		/// Unlocks the specified kits and removes it from the corresponding check point.
		/// </summary>
		/// <exception cref="KeyNotFoundException">
		/// Thrown if a kit of the array is currently not locked.
		/// </exception>        
		public void Unlock(params ILockable[] lockables)
		{
			if (null == lockables)
			{
				throw new ArgumentNullException("lockables");
			}

			CheckIfObjectIsDisposed();
            this._scope.Unlock(lockables);
		}

		/// <summary>
		/// Dispose the check point.
		/// </summary>
		/// <param name="disposing">Indicates whether explicit dispose was called.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if(_scope!=null)
					{
						// Releases every lock still held, including those carried across earlier
						// Commit and Rollback calls.
						_scope.Dispose();
						_scope=null;
					}
					System.GC.SuppressFinalize(this);
				}
				_disposed = true;
			}
		}

		#endregion
		#endregion Methods
	}
}
