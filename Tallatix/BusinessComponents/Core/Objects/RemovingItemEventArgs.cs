using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
	/// <summary>
	/// EventArgs for the event which indicates that an item is being removed
	/// from an BindingCollection
	/// </summary>
	[Serializable]
	public class RemovingItemEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor; it is typed as object, so handlers must cast it.
		/// </summary>
		private object _removingItem;

		public object RemovingItem { get { return _removingItem; } }

		public RemovingItemEventArgs(object removingItem)
		{
			_removingItem = removingItem;
		}
	}
}
