using System;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Common;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
	/// <summary>
	/// Summary description for BusinessTransactionScope.
	/// </summary>
	public sealed class BusinessTransactionScope : IDisposable
	{
		#region Constructors

		/// <summary>
		/// Initializes a new transaction scope with a new transaction object assigned by the transaction manager for
		/// the current context.
		/// </summary>
		public BusinessTransactionScope()
		{
			TransactionManager.Enter();

			// Created after Enter, so if Enter throws, no Scope is ever created.
			_scope = new Scope<BusinessTransactionScope>(this,false);
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~BusinessTransactionScope()
		{
			// Only marks the instance disposed. Leave is not called, so an undisposed scope never
			// leaves the transaction manager.
			Dispose(false);
		
		}
		#endregion Constructors

		#region IDisposable Members

		/// <summary>
		/// Disposes this instance of the <see cref="Tallatix.BusinessComponents.Core.Objects.Locking.BusinessTransactionScope"/> class
		/// and undo all modifications in this transaction scope that have not been declared complete by the Complete method.
		/// </summary>
		/// <remarks>
		/// This method cannot be overridden.
		/// </remarks>
		/// <seealso cref="Tallatix.BusinessComponents.Core.Objects.Locking.BusinessTransactionScope.Complete"/>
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
				if(disposing)
				{
					if(null!=_scope)
					{
						_scope.Dispose();
						_scope=null;
					}

					// Pairs with the Enter in the constructor. The _disposed guard keeps a
					// repeated Dispose from calling Leave twice.
					TransactionManager.Leave();
				}
				_disposed = true;
			}
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// Declares that all operations in this transaction scope completed successfully.
		/// Nothing is done until the Dispose method is called on this object.
		/// </summary>
		public void Complete()
		{
			CheckIfObjectIsDisposed();

			// This does not leave the transaction. Dispose is still required.
			TransactionManager.Complete();
		}

		#endregion Methods

		#region Helper methods

		private void CheckIfObjectIsDisposed()
		{
			if(_disposed)
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
		}

		#endregion Helper methods


		/// <summary>
		/// Gets or sets the transaction manager.
		/// </summary>
		public static IEntityTransactionManager TransactionManager
		{
			get { return s_TransactionManager;}
			set { s_TransactionManager = value; }
		}

		#region Private fields

		/// <summary>
		/// Static and shared by every instance. It must be set before construction, because the
		/// constructor calls Enter on it.
		/// </summary>
		private static IEntityTransactionManager s_TransactionManager = new InProcEntityTransactionManager();
		private Scope<BusinessTransactionScope> _scope;
		private bool _disposed;

		#endregion Private fields
	}
}
