/*
 * Wraps an existing IBindingList so that data binding sees the same items, edits and change
 * notifications but a fixed set of property descriptors chosen by the caller. Apart from
 * GetItemProperties and GetListName, each member forwards to the wrapped list, and the only state
 * of its own is that descriptor set. Edit and save calls are passed on only when the wrapped list
 * supports them, while add-new cancellation casts without checking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    /// <summary>
    /// The Collections for Presentation must provide:
    /// - IBindingList Interface (implemented in this class)
    /// - PresentationProperties (implemented in this class)
    /// 
    /// </summary>
    public class PresentationCollection : IBindingList, IList, 
        ICollection, IEnumerable, IEditableObject,
        ICancelAddNew, ITypedList, ISaveable
    {

        #region Constants
        private const string ORIGINAL_LIST = "originalList";
        private const string NOT_IEDITABLEOBJECT = "List does not implement IEditableObject";
        private const string NOT_ISAVEBLE = "List does not implement ISaveable";
        #endregion

        #region  Constructor

        /// <summary>
        /// A null list is rejected at once, since every later member dereferences it; the
        /// descriptor array is wrapped into a PropertyDescriptorCollection.
        /// </summary>
        public PresentationCollection(IBindingList originalList, PropertyDescriptor[] propertyDescriptors)
        {
            if (originalList == null)
            {
                throw new ArgumentNullException(ORIGINAL_LIST);
            }
            _originalList = originalList;
            _propertyDescriptors = new PropertyDescriptorCollection(propertyDescriptors);
        }
        #endregion 
    
        #region Attributes
        private IBindingList _originalList;
        private PropertyDescriptorCollection _propertyDescriptors;
        #endregion

        #region Properties

        /// <summary>
        /// Exposes the wrapped list so callers can reach its concrete type behind the wrapper.
        /// </summary>
        public IBindingList OriginalList
        {
            get { return _originalList; }
        }

        public IEnumerator GetEnumerator()
        {
            return _originalList.GetEnumerator();
        }

        #endregion

        #region IBindingList Member

        /// <summary>
        /// Handlers are attached to the wrapped list itself, so events arrive with whatever sender
        /// that list passes, and removal must use the same handler instance.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            add
            {
                _originalList.ListChanged += value;
            }
            remove
            {
                _originalList.ListChanged -= value;
            }
        }

        public bool AllowEdit
        {
            get { return _originalList.AllowEdit; }
        }

        public bool AllowNew
        {
            get { return _originalList.AllowNew; }
        }

        public bool AllowRemove
        {
            get { return _originalList.AllowRemove; }
        }

        public bool IsSorted
        {
            get
            {
                return _originalList.IsSorted;
            }
        }

        /// <summary>
        /// Sorting lives in the wrapped list, so ApplySort and RemoveSort change it for every
        /// holder of that list as well.
        /// </summary>
        public ListSortDirection SortDirection
        {
            get
            {
                return _originalList.SortDirection;
            }
        }

        public PropertyDescriptor SortProperty
        {
            get
            {
                return _originalList.SortProperty;
            }
        }

        public bool SupportsChangeNotification
        {
            get
            {
                return _originalList.SupportsChangeNotification;
            }
        }

        public bool SupportsSearching
        {
            get
            {
                return _originalList.SupportsSearching;
            }
        }

        public bool SupportsSorting
        {
            get
            {
                return _originalList.SupportsSorting;
            }
        }

        public void AddIndex(PropertyDescriptor property)
        {
            _originalList.AddIndex(property);
        }

        /// <summary>
        /// The wrapped list creates and places the new item, and CancelNew and EndNew below act on
        /// its index there.
        /// </summary>
        public object AddNew()
        {
            return _originalList.AddNew();
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            _originalList.ApplySort(property, direction);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            return _originalList.Find(property, key);
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
            _originalList.RemoveIndex(property);
        }

        public void RemoveSort()
        {
            _originalList.RemoveSort();
        }

        #endregion

        #region IList Member

        /// <summary>
        /// Indexes are positions in the wrapped list with no filtering or reordering in between, so
        /// Count, IndexOf and this indexer always agree with it.
        /// </summary>
        public object this[int index]
        {
            get
            {
                return _originalList[index];
            }
            set
            {
                _originalList[index] = value;
            }
        }

        public int Add(object value)
        {
            return _originalList.Add(value);
        }

        public bool IsFixedSize
        {
            get { return _originalList.IsFixedSize; }
        }

        public bool IsReadOnly
        {
            get { return _originalList.IsReadOnly; }
        }


        public void Clear()
        {
            _originalList.Clear();
        }

        public bool Contains(object value)
        {
            return _originalList.Contains(value);
        }

        public int IndexOf(object value)
        {
            return _originalList.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            _originalList.Insert(index, value);
        }

        public void Remove(object value)
        {
            _originalList.Remove(value);
        }

        public void RemoveAt(int index)
        {
            _originalList.RemoveAt(index);
        }

        #endregion

        #region ICollection Member

        public int Count
        {
            get { return _originalList.Count; }
        }


        /// <summary>
        /// Locking has to use the wrapped list's SyncRoot, returned here, as the wrapper has no
        /// lock object of its own.
        /// </summary>
        public bool IsSynchronized
        {
            get { return _originalList.IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return _originalList.SyncRoot; }
        }

        public void CopyTo(Array array, int index)
        {
            _originalList.CopyTo(array, index);
        }

        #endregion

        #region IEditableObject Member

        /// <summary>
        /// When the wrapped list does not implement IEditableObject, each of the three edit calls
        /// simply returns without effect.
        /// </summary>
        public void BeginEdit()
        {
            if (_originalList is IEditableObject)
                ((IEditableObject)_originalList).BeginEdit();
        }

        public void CancelEdit()
        {
            if (_originalList is IEditableObject)
                ((IEditableObject)_originalList).CancelEdit();
        }

        public void EndEdit()
        {
            if (_originalList is IEditableObject)
                ((IEditableObject)_originalList).EndEdit();
        }

        #endregion

        #region ICancelAddNew Member

        /// <summary>
        /// Unlike the edit and save members this casts without a check, so a wrapped list without
        /// ICancelAddNew throws InvalidCastException here and in EndNew.
        /// </summary>
        public void CancelNew(int itemIndex)
        {
            ((ICancelAddNew)_originalList).CancelNew(itemIndex);
        }

        public void EndNew(int itemIndex)
        {
            ((ICancelAddNew)_originalList).EndNew(itemIndex);
        }

        #endregion

        #region ISaveable Member

        /// <summary>
        /// Delete and Save just return for a wrapped list that does not implement ISaveable.
        /// </summary>
        public void Delete()
        {
            if (_originalList is ISaveable)
                ((ISaveable)_originalList).Delete();
        }

        public void Save()
        {
            if (_originalList is ISaveable)
                ((ISaveable)_originalList).Save();
        }

        #endregion

        #region ITypedList Member

        /// <summary>
        /// listAccessors is ignored: binding gets the caller's descriptor set at every level, which
        /// decides the fields it sees instead of the item type's own properties.
        /// </summary>
        public virtual PropertyDescriptorCollection GetItemProperties
            (PropertyDescriptor[] listAccessors)
        {
            return _propertyDescriptors;
        }

        /// <summary>
        /// Returns an empty list name for any accessors.
        /// </summary>
        public virtual string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "";
        }

        #endregion

    }
}
