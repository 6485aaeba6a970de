using System;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Core.Objects
{
	/// <summary>
	/// Klasse KeyedBaseCollection
	/// </summary>
	public abstract class KeyedBaseCollection<T, C, K> : BusinessBaseCollection<T, C> where T : BusinessBaseCollection<T, C> where C : IBusinessObject
	{
		#region Private Variabeln
		/// <summary>
		/// Maps each item's key to the item; it must stay in step with the base list through
		/// InsertItem, RemoveItem and OnKeyChanging.
		/// </summary>
		Dictionary<K, C> _dictionary;
		#endregion

		#region Protected Methods
		/// <summary>
		/// GetKeyForItem
		/// </summary>
        protected abstract K GetKeyForItem(C item);
		#endregion
		
	    #region Konstruktoren

		/// <summary>
		/// KeyedBaseCollection
		/// </summary>
        protected KeyedBaseCollection()
        {
            this._dictionary = new Dictionary<K, C>();
        }

		#endregion
		
        #region SetItemMethods

		/// <summary>
		/// Fügt ein Item auf dem angegebenen Index hinzu.
		/// </summary>
        protected override void InsertItem(int index, C item)
        {
            base.InsertItem(index, item);
            // This runs after the base insert, so a duplicate or null key throws here and the item
            // stays in the list without an index entry.
            this._dictionary.Add(GetKeyForItem(item), item);
        }
		
		/// <summary>
		/// Löscht ein bereits gefülltes Eintrag mit dem angegebenen Index aus der Liste.
		/// </summary>
        protected override void RemoveItem(int index)
        {
            // The key is read before the base removal, because this[index] refers to another item
            // afterwards.
            this._dictionary.Remove(GetKeyForItem(this[index]));
            base.RemoveItem(index);
        }
        #endregion

        #region Allgemeine Methoden
        /// <summary>
        /// GetItemFromKey
        /// </summary>
        public C GetItemFromKey(K key)
        {
            // An unknown key gives default(C), which is null for reference types, and does not
            // throw.
            if (this._dictionary.ContainsKey(key))
            {
                return this._dictionary[key];
            }
            else
            {
                return default(C);
            }
        }
        #endregion

		#region Eventhandler
		/// <summary>
		/// OnKeyChanging
		/// </summary>
        protected void OnKeyChanging(object sender, KeyChangingEventArgs args)
        {
            // Must be raised while the item still has its old key, because GetKeyForItem reads the
            // current one to find the entry to remove.
            C item = (C)sender;
            K key = GetKeyForItem(item);
            if (this._dictionary.ContainsKey(key))
            {
                this._dictionary.Remove(key);
            }
            // Throws if another item already uses the new key; the old entry has already been
            // removed at that point.
            this._dictionary.Add((K)args.Key, item);
        }
		#endregion
	}
}
