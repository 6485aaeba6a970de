/*
 * Extends BindingList with a RemovingItem event raised before each removal, and with
 * property-based sorting that callers can switch off through AllowSort. RemovingItem handlers are
 * split between two delegate fields. Public methods on serializable types, and static methods, go
 * into a field that is serialized with the collection. All other handlers go into a NonSerialized
 * field. Sort wraps the property name in a SortingDescriptor and calls ApplySortCore, which sorts
 * the inner List in place with a PropertyComparer and then raises a Reset notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    [Serializable()]
    public class ExtendedBindingCollection<T> : 
        BindingList<T>, IExtendedBindingCollection
    {
        /// <summary>
        /// Stored inverted so the default false means sorting is allowed; because the field is
        /// NonSerialized, a deserialized collection allows sorting again.
        /// </summary>
        [NonSerialized]
        private bool disallowSort;

        /// <summary>
        /// Event raised after user removed an item from the collection.
        /// </summary>
        /// <remarks>
        /// If a event handler belongs to a serializable class or is declared static, subscribe to the serializable part of the RemovingItem event.
        /// Otherwise use the non serializable part and unsubscribe yourselves to avoid memory leaks.
        /// </remarks>
        public event EventHandler<RemovingItemEventArgs> RemovingItem
        {
            add
            {
                // A handler goes to the serialized list only if its method is public and its
                // declaring type is serializable, or if the method is static; a private method on
                // a serializable class goes to the non-serialized list.
                if (value.Method.IsPublic && (value.Method.DeclaringType.IsSerializable || value.Method.IsStatic))
                {
                    _serializableHandlers += value;
                } else {
                    _nonSerializableHandlers += value;
                }
            }
            remove
            {
                // Uses the same test as add, so a handler is removed from the same list it was
                // added to.
                if (value.Method.IsPublic && (value.Method.DeclaringType.IsSerializable || value.Method.IsStatic))
                {
                    _serializableHandlers -= value;
                }
                else
                {
                    _nonSerializableHandlers -= value;
                }
            }
        }

        /// <summary>
        /// Handlers held here are lost when the collection is serialized.
        /// </summary>
        [NonSerialized]
        private EventHandler<RemovingItemEventArgs> _nonSerializableHandlers;
        private EventHandler<RemovingItemEventArgs> _serializableHandlers;

        /// <summary>
        /// Raises the RemovingItem event before an item is removed from the collection.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected void OnRemovingItem(T removedItem)
        {
            // Non-serialized handlers run first, then serializable ones, and each list receives
            // its own RemovingItemEventArgs instance.
            if (_nonSerializableHandlers != null)
            {
                _nonSerializableHandlers(this, new RemovingItemEventArgs(removedItem));
            }
            if (_serializableHandlers != null)
            {
                _serializableHandlers(this, new RemovingItemEventArgs(removedItem));
            }
        }

        protected override void RemoveItem(int index)
        {
            // Raised before base.RemoveItem so handlers can still read the item at index; if a
            // handler throws, the item stays in the list.
            OnRemovingItem(this[index]);
            base.RemoveItem(index);
        }

        #region Sortable

        [NonSerialized]
        private bool _isSorted;
        [NonSerialized]
        private ListSortDirection _sortDirection;
        [NonSerialized]
        private PropertyDescriptor _sortProperty;

        public bool AllowSort
        {
            get { return !disallowSort; }
            set { disallowSort = !value; }
        }

        public void Sort(string propertyName, ListSortDirection direction)
        {
            if (!AllowSort)
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Sorting on collection of type {0} not allowed.", this.ToString()));
            // The descriptor built from the name goes through ApplySortCore, the same method
            // BindingList.ApplySort uses, so both ways of sorting update the same sort state.
            var prop = new SortingDescriptor(propertyName);
            ApplySortCore(prop, direction);
        }

        protected override bool SupportsSortingCore
        {
            get { return !disallowSort; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Items is the wrapped IList. Only a List<T> can be sorted in place; otherwise the
            // collection is marked unsorted, and direction and property keep their previous
            // values.
            List<T> itemsList = Items as List<T>;

            if (itemsList != null)
            {
                PropertyComparer<T> pc = new PropertyComparer<T>(prop, direction);
                itemsList.Sort(pc);
                _isSorted = true;
                _sortDirection = direction;
                _sortProperty = prop;
            }
            else
            {
                _isSorted = false;
            }
            // Reset is raised in both branches, so bound controls reload the whole list.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override void RemoveSortCore()
        {
            // Only the flag is cleared: the items keep their sorted order, and SortDirectionCore
            // and SortPropertyCore still return the last values.
            _isSorted = false;
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        #endregion
    }
}
