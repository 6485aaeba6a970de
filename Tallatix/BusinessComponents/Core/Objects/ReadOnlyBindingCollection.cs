/*
 * Makes a binding collection refuse changes: the constructor turns off the Allow flags, and each
 * mutating override (clear, add-new, insert, remove, replace) throws NotSupportedException while
 * IsReadOnly is true. Subclasses clear IsReadOnly through the protected setter to change the
 * contents themselves; the two remove paths then lift AllowRemove only around the base call.
 */
using System;
using Tallatix.BusinessComponents.Core.Objects.Resources;


namespace Tallatix.BusinessComponents.Core.Objects
{
	/// <summary>
	/// Class definition for the readonly and clientside base class of
	/// a business collection.
	/// </summary>
	[Serializable]
	public abstract class ReadOnlyBindingCollection<C> : ExtendedBindingCollection<C>
	{
		#region Members

		/// <summary>
		/// Starts as true, so a new collection rejects every change until a subclass sets
		/// IsReadOnly to false.
		/// </summary>
		private bool _isReadOnly = true;

		#endregion

		#region Properties

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			protected set { _isReadOnly = value; }
		}

		#endregion

		#region Constructors

		protected ReadOnlyBindingCollection()
		{
			// List-change events are turned off while the three Allow flags are set and turned
			// back on afterwards.
			this.RaiseListChangedEvents = false;
			this.AllowEdit = false;
			this.AllowRemove = false;
			this.AllowNew = false;
			this.RaiseListChangedEvents = true;
		}

		#endregion

		#region Protected Methods Override

		protected override void ClearItems()
		{
			if (!this.IsReadOnly)
			{
				// The previous AllowRemove value is saved and restored, so the flag seen by
				// binding clients is unchanged after an internal clear.
				bool originalValue = this.AllowRemove;

				this.AllowRemove = true;
				base.ClearItems();
				this.AllowRemove = originalValue;
			}
			else
			{
				throw new NotSupportedException(Exceptions.ClearInvalidException);
			}
		}

		protected override object AddNewCore()
		{
			if (!this.IsReadOnly)
			{
			    return base.AddNewCore();
			}

			throw new NotSupportedException(Exceptions.InsertInvalidException);
		}


		protected override void InsertItem(int index, C item)
		{
			if (!this.IsReadOnly)
			{
				base.InsertItem(index, item);
			}
			else
			{
				throw new NotSupportedException(Exceptions.InsertInvalidException);
			}

		}

		protected override void RemoveItem(int index)
		{
			if (!this.IsReadOnly)
			{
				bool originalValue = this.AllowRemove;

				this.AllowRemove = true;
				base.RemoveItem(index);
				this.AllowRemove = originalValue;
			}
			else
			{
				throw new NotSupportedException(Exceptions.RemoveInvalidException);
			}
		}

		protected override void SetItem(int index, C item)
		{
			if (!this.IsReadOnly)
			{
				base.SetItem(index, item);
			}
			else
			{
				throw new NotSupportedException(Exceptions.ChangeInvalidException);
			}
		}

		#endregion
	}
}
