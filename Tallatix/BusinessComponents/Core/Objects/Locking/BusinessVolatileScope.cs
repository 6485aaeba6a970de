using System;
using System.Diagnostics.CodeAnalysis;

using Valvavel.Core.Common;


namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
	/// <summary>
	/// Summary description for BusinessVolatileScope.
	/// </summary>
	public sealed class BusinessVolatileScope : IDisposable
	{
		#region Constructors
		/// <summary>
		/// Initializes a new volatile scope with a new transaction object assigned by the transaction manager for
		/// the current context.
		/// </summary>
		public BusinessVolatileScope()
		{
			TransactionManager.Enter();

			// Created after Enter, so if Enter throws, no Scope exists to dispose.
			_scope = new Scope<BusinessVolatileScope>(this, false);
		}
		#endregion Constructors

		#region Destructor
		/// <summary>
		/// Destructor
		/// </summary>
		~BusinessVolatileScope()
		{
			// The finalizer never calls Leave. The context is left only through an explicit
			// Dispose.
			Dispose(false);

		}
		#endregion Constructors

		#region IDisposable Members
		/// <summary>
		/// Disposes this instance of the <see cref="Tallatix.BusinessComponents.Core.Objects.Locking.BusinessVolatileScope"/> class
		/// and leaves the current transaction context.
		/// </summary>
		/// <remarks>
		/// This method cannot be overridden.
		/// </remarks>
		/// <seealso cref="Tallatix.BusinessComponents.Core.Objects.Locking.BusinessVolatileScope.Complete"/>
		[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
		public void Dispose()
		{
			Dispose(true);

			GC.SuppressFinalize(this);
		}
		#endregion

		#region Private methods
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (null != _scope)
					{
						_scope.Dispose();
						_scope = null;
					}

					// Matches the Enter in the constructor. The _disposed guard makes repeated
					// Dispose calls leave only once.
					TransactionManager.Leave();
				}
				_disposed = true;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Declares that the transaction has to be committed.
		/// </summary>
		public void Complete()
		{
			CheckIfObjectIsDisposed();

			// Marks the transaction to be committed. It takes effect only when Dispose leaves the
			// context.
			TransactionManager.Complete();
		}
		#endregion Methods

		#region Helper methods
		/// <summary>
		/// Throws exception if object is already disposed.
		/// </summary>
		private void CheckIfObjectIsDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
		}
		#endregion Helper methods

		#region Private fields
		/// <summary>
		/// Static and shared by every instance. It must be set before construction, or Enter in the
		/// constructor fails.
		/// </summary>
		private static IEntityTransactionManager s_TransactionManager = new InProcEntityVolatileManager();
		private Scope<BusinessVolatileScope> _scope;
		private bool _disposed;
		#endregion Private fields

		/// <summary>
		/// Gets or sets the transaction manager.
		/// </summary>
		public static IEntityTransactionManager TransactionManager
		{
			get { return s_TransactionManager; }
			set { s_TransactionManager = value; }
		}


	}
}
