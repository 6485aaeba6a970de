using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Transactions;
using VALVAVEL.Core.Persistence.v3;
using Tallatix.BusinessComponents.Core.Objects.Interfaces.v3;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Enhances a generic BindingList with the following features:
    /// 1) Bubbles child object property change notifications
    /// 2) Cancels edits by restoring the child list
    /// 3) Fires ListChanged events for child property changes
    /// and Save/Delete ability.
    /// </summary>
    /// <typeparam name="C">The type of the collection child objects.</typeparam>
    public partial class BusinessBaseCollection<T,C> : ExtendedBindingCollection<C>, IBusinessCollection, IBusinessCore, ISaveable, IEditableObject, IDisposable, ICloneable
        where T : BusinessBaseCollection<T,C>
        where C : IBusinessObject

    {
        /// <summary>
        /// Every constructor starts _limit at this value.
        /// </summary>
        internal int UNLIMITED = -1;

        private Int32 _limit;
        private Int32 _undeletedCount;
        private Boolean _isDisposed;
        private Collection<C> _childrenAtBeginEdit;

        private ISessionInstance _instance;
        private IBusinessCore _parent;
        private bool _deleteAfterParent;

        /// <summary>
        /// Resets _childrenAtBeginEdit to null when starting editing.
        /// </summary>
        public void ForceBeginEdit()
        {
            // Clearing the snapshot makes BeginEdit record the current items again, even when an
            // edit is already open.
            _childrenAtBeginEdit = null;
            BeginEdit();
        }


        protected BusinessBaseCollection()
        {
            _limit = UNLIMITED;
            Initialize();
        }

        /// <summary>
        /// Constructs a new instance...
        /// </summary>
        /// <param name="instance">Persistence instance this collection belongs to.</param>
        /// <param name="parent">Parent business object of this collection.</param>
        public BusinessBaseCollection(ISessionInstance instance, IBusinessCore parent)
        {
            _instance = instance;
            _parent = parent;
            _limit = UNLIMITED;
            Initialize();
        }

        public BusinessBaseCollection(IBusinessCore parent)
        {
            _parent = parent;
            _limit = UNLIMITED;
            Initialize();
        }

        /// <summary>
        /// Frees all resources used by the current instance of the class.
        /// </summary>
        ~BusinessBaseCollection()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hook for derived classes to initialize the instance.
        /// </summary>
        protected virtual void Initialize()
        {
        } // Initialize

        /// <summary>
        /// If there are undeleted items in the underlying list which have been marked for deletion
        /// then _undeleteCount holds the number of undeleted items in the underlying list.
        /// </summary>
        public Int32 UndeletedCount
        {
            get
            {
                // This holds the count from the most recent Save only, and 0 before the first
                // Save.
                return this._undeletedCount;
            }
        }

        /// <summary>
        /// Allows to manually set the instance to which the collection belongs.
        /// </summary>
        public ISessionInstance Instance
        {
            get
            {
                return _instance;
            }
            internal set
            {
                _instance = value;
            }
        } // Instance


        /// <summary>
        /// Gets/sets the business object of this collection.
        /// </summary>
        public IBusinessCore Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                // Assigning the same parent is skipped. Otherwise every current item gets the new
                // parent.
                if (_parent == value)
                {
                    return;
                }
                _parent = value;
                foreach (C item in this)
                {
                    SetParent(item);
                }
            }
        } // Parent


        /// <summary>
        /// Gets/sets whether this collection is exempt from parent deletion.
        /// If this value is false, the members of this collection will be deleted before the parent object of the collection.
        /// If it is true, only the parent object is deleted.
        /// </summary>
        public Boolean DeleteAfterParent
        {
            get { return _deleteAfterParent; }
            set { _deleteAfterParent = value; }

        }

        /// <summary>
        /// Gets/sets whether this collection is exempt from parent deletion.
        /// If this value is false, the members of this collection will be deleted before the parent object of the collection.
        /// If it is true, only the parent object is deleted.
        /// </summary>
        public Boolean SaveBeforeParent
        {
            // This reads and writes the same field as DeleteAfterParent, so setting one changes
            // the other.
            get { return _deleteAfterParent; }
            set { _deleteAfterParent = value; }
        }

        /// <summary>
        /// Gets a value determining whether this instance is a child of another business object,
        /// i.e. whether its <see cref="Parent" /> is null (false) or not (true).
        /// </summary>
        public Boolean IsChild
        {
            get { return _parent != null; }
        } // IsChild

        /// <summary>
        /// Gets a value determining whether this instance is a business object; always false for a collection.
        /// </summary>
        public Boolean IsObject
        {
            get { return false; }
        } // IsObject

        /// <summary>
        /// True when an item was removed (to be deleted on Save) or an item is dirty.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                if (_deletedList != null && _deletedList.Count > 0)
                    return true;
                foreach (C item in this)
                {
                    if (item.IsDirty)
                        return true;
                }
                return false;
            }
        } // IsDirty


        #region IBindingList modifying functionality

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private List<C> DeletedList
        {
            get
            {
                // The list is created on first use, so _deletedList can be null. Always go through
                // this property.
                if (_deletedList == null)
                {
                    _deletedList = new List<C>();
                }
                return _deletedList;
            }
        }

        // marks a child object for deletion (physically happens upon Save()).
        private void DeleteChild(C child)
        {
            DeletedList.Add(child);
        } // DeleteChild

        // takes a removed child back into the collection.
        private void UnDeleteChild(C child)
        {
            DeletedList.Remove(child);
            Add(child);
        } // UnDeleteChild

        // deletes the removed children that were stored; new ones were never stored.
        private void DeleteDeletedList()
        {
            foreach (C child in DeletedList)
            {
                ISaveable saveable = child as ISaveable;
                if (saveable != null && !child.IsNew)
                {
                    saveable.Delete();
                }
            }
            DeletedList.Clear();
        } // DeleteDeletedList

        /// <summary>
        /// Return true if this collection contains the item provided in the parameter. It checks only the deleted elements. Use the normal Contains method for the undeleted elements.
        /// </summary>
        /// <param name="item">Item which needs to be checked for</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Boolean ContainsDeleted(C item)
        {
            return this.DeletedList.Contains(item);
        }

        /// <summary>
        /// Used for undo e.g.
        /// </summary>
        /// <param name="child"></param>
        public void UnRemove(IBusinessObject child)
        {
            // This throws InvalidCastException when child is not of type C.
            UnDeleteChild((C)child);
        }

        #endregion





        #region ICloneable functionality
        object ICloneable.Clone()
        {
            return GetClone();
        } // Clone

        /// <summary>
        /// Typed clone method.
        /// </summary>
        /// <returns></returns>
        public T Clone()
        {
            return (T) GetClone();
        }

        /// <summary>
        /// Called by <see cref="ICloneable.Clone" /> to return a clone of the current instance.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected virtual Object GetClone()
        {
            return ObjectCloner.Clone(this);
        } // GetClone

        #endregion


        #region IDisposable functionality
        public bool DoesNotOwnChildObjects { get; set; }

        /// <summary>
        /// Disposes instance by calling Dispose(true) and GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            // The finalizer would only repeat this work, so it is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        } // Dispose

        /// <summary>
        /// If applicable, disposed all child object collections.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed != true)
            {
                // On the finalizer path, disposing is false and no children are touched, because
                // they may already have been finalized. When DoesNotOwnChildObjects is true, the
                // children are left to their owner.
                if (disposing && !DoesNotOwnChildObjects)
                {
                    foreach (C item in DeletedList)
                    {
                        IDisposable dispItem = item as IDisposable;

                        if (dispItem == null)
                            break;

                        dispItem.Dispose();
                    }

                    foreach (C item in this)
                    {
                        IDisposable dispItem = item as IDisposable;

                        if (dispItem == null)
                            break;

                        dispItem.Dispose();
                    }
                }
            }

            // The flag is set on both paths, so a second Dispose does nothing.
            _isDisposed = true;
        }

        #endregion


        #region IBusinessCollection functionality
        
        
        /// <summary>
        /// Save hook
        /// <br />Repeatly calls Save() of all child objects which belongs also to <see cref="ISaveable" />.
        /// </summary>
        /// <seealso cref="ISaveable.Save" />
        public virtual void Save()
        {
      
            // Filter the objects marked for deletion (in the deletedList). Remove all the objects which are marked for deletion but were undone latter.
            List<C> employementRelationRemovedFromDeletedList = new List<C>();
            foreach (C child in DeletedList)
            {
                EditableObjectBase childEditableObject = child as EditableObjectBase;

                if (childEditableObject == null)
                    break;

               
                // If the child object is already in the main collection - remove it from the deleted collection
                if (this.Contains(child))
                {
                    employementRelationRemovedFromDeletedList.Add(child);
                }
                    // However if it does not exist in the main collection - ask for approval of its deletion. Following block
                    // 1. Asks for approval of the delete of the child object
                    // 2. Only restores the child object from the deleted collection if approval is not given
                    //    (since approval is evaluated in the class of the individual object - each class
                    //     can decide whether or not to approve for delete on an individual object basis)
                else if (!child.IsNew)
                {
                    // Approval is asked only of items that are not new and no longer in the list.
                    // New items stay in the deleted list without being asked.
                    childEditableObject.DeleteApproved = childEditableObject.ApproveDelete();
                    if (childEditableObject.DeleteApproved != Approval.Approved)
                    {
                                employementRelationRemovedFromDeletedList.Add(child);
                            }
                        }
                    }

            _undeletedCount = 0;
            // Items are taken out of DeletedList only after the scan above, because changing a
            // List while a foreach runs over it throws InvalidOperationException.
            foreach (C child in employementRelationRemovedFromDeletedList)
      {
                // An item that is still in the list only leaves the deleted list. An item whose
                // deletion was not approved is added back and counted, so UndeletedCount covers
                // only this call to Save.
                if (!this.Contains(child))
        {
                    Add(child);
                    _undeletedCount = _undeletedCount + 1;
        }

                DeletedList.Remove(child);
        }
            employementRelationRemovedFromDeletedList.Clear();

            // Deleting the removed items and saving the remaining ones share one transaction with
            // a one-hour timeout. If any Delete or Save throws, Complete is never reached and
            // disposing the scope rolls the whole batch back. Required joins an ambient
            // transaction when the caller already has one.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TimeSpan(1, 0, 0)))
            {
                // Deletions run before the saves, inside the same transaction.
                DeleteDeletedList();

       for (int index = 0; index < Count; index++)
       {

           
           ISaveable saveable = this[index] as ISaveable;

           if (saveable != null)
           {
               saveable.Save();
           }
       }

                scope.Complete();
            }

           // Dropping the snapshot means a later CancelEdit returns at once instead of reverting
           // to the state before the save. The next BeginEdit takes a fresh snapshot.
           _childrenAtBeginEdit = null;
        } // Save

        /// <summary>
        /// Delete hook.
        /// <br />Repeatly calls Delete() of all child objects which belongs also to <see cref="ISaveable" />.
        /// </summary>
        public virtual void Delete()
        {
            // This opens no transaction of its own. It runs inside one only if the caller provides
            // it.
            DeleteDeletedList();

            foreach (C child in this)
            {
                ISaveable saveable = child as ISaveable;

                if (saveable == null)
                {
                    break;
                }

                saveable.Delete();
            }
        } // Delete
        #endregion

        #region Child event handlers

        private void Child_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // The sender is found by reference with a linear scan. Only the first matching index
            // raises ItemChanged. A sender that is no longer in the list raises nothing.
            for (Int32 index = 0; index < Count; index++)
            {
                if ((Object)this[index] == sender)
                {
                    OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
                    break;
                }
            }
        }
        #endregion

        /// <summary>Gets/sets a limit of how many members of this collection will be returned on any operation.</summary>
        public Int32 Limit
        {
            get
            {
                return _limit;
            }
            set
            {
                _limit = value;
            }
        } // Limit

        private void SetParent(IBusinessObject child)
        {
            try
            {
                // With no parent, items keep whatever parent they already had, so setting Parent
                // to null leaves the children unchanged.
                if (_parent != null)
                {
                    ((BusinessObjectBase)(Object)child).Parent = _parent;
                }
            }
            catch (InvalidCastException e)
            {
                throw new InvalidCastException("The business object must derive from BusinessObjectBase.", e);
            }
        }

        #region Methods to Support ICancelAddNew

        /// <summary>Called by the BindingList when the new object is canceled from the list.
        /// <br />(For example, when pressing Esc while editing a DataGridView's row for a new object.)</summary>
        /// <param name="itemIndex">The index of the object to be removed after cancel has been called.</param>
        protected override void RemoveItem(Int32 itemIndex)
        {
            // This must run before base.RemoveItem, because it reads this[itemIndex], and after
            // the removal that index holds a different item or none.
            CopyToDeletedList(itemIndex);
            base.RemoveItem(itemIndex);
        }

        private void CopyToDeletedList(Int32 itemIndex)
        {
            C child = this[itemIndex];
            DeleteChild(child);

            INotifyPropertyChanged notifyingObject = child as INotifyPropertyChanged;

            if (notifyingObject != null)
            {
                // Removing a handler that was never added does nothing, so items that were not
                // subscribed are no problem.
                notifyingObject.PropertyChanged -= new PropertyChangedEventHandler(Child_PropertyChanged);
            }
        }

        #endregion

        #region Methods to support clearing of List
        /// <summary>
        /// Method to handle complete removal of the List.
        /// </summary>
        protected override void ClearItems()
        {
            // Removing one at a time through RemoveItem sends every item to the deleted list and
            // unhooks its PropertyChanged handler. base.ClearItems then runs on an empty list.
            while (this.Count != 0)
            {
                RemoveItem(0);
            }
            base.ClearItems();
        }

        #endregion

        #region Methods to Set item
        /// <summary>
        /// Overridden to modify the List while setting item.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        protected override void SetItem(int index, C item)
        {
            // The comparison is by reference. Assigning the same instance again does not put it
            // into the deleted list.
            if ((Object)this[index] != (Object)item)
            {
               CopyToDeletedList(index);
            }
            base.SetItem(index, item);
            // The parent is set on the new item after it has been stored.
            SetParent(item);
        }
        #endregion

        #region IEditableObject functionality

        /// <summary>
        /// Begins an editing transaction for this object and all objects
        /// in this collection.
        /// </summary>
        public void BeginEdit()
        {
            // Only the first call takes the snapshot. Later calls do nothing until Save or
            // ForceBeginEdit sets it back to null, so nested BeginEdit calls keep the earliest
            // state.
            if (_childrenAtBeginEdit == null)
            {
                _childrenAtBeginEdit = new Collection<C>();  // We should remember the items at the begin edit even if we are calling BeginEdit explicitly so that we use the same logic if the parent calls start edit.
                foreach (C item in this)
                {
                    _childrenAtBeginEdit.Add(item);

                    EditableObjectBase editableObject = item as EditableObjectBase;

                    if (editableObject != null)
                    {
                        foreach (string key in editableObject.PropertyMap.Keys)
                        {
                            // The current and confirmed values are kept per property so that
                            // CancelEdit can put them back after the child's own CancelEdit.
                            editableObject.PropertyMap[key].LastValue = editableObject.PropertyMap[key].Value;
                            editableObject.PropertyMap[key].LastConfirmedValue = editableObject.PropertyMap[key].ConfirmedValue;
                        }
                        editableObject.BeginEdit();
                    }
                }
            }
        } // BeginEdit
        
        /// <summary>
        /// If children were removed during the <see cref="BeginEdit" />
        /// and until the <see cref="CancelEdit" />, they get includes back
        /// into the collection and children added in this period will be
        /// removed. All other activities of the children are canceled,
        /// too, by means of calling their <see cref="CancelEdit" /> method.
        /// </summary>
        public void CancelEdit()
        {
            // don't do anything if there's no prior call to BeginEdit
            if (_childrenAtBeginEdit == null)
            {
                return;
            }
            // we re-include all removed child objects, too, and by doing it
            // backwards, the order gets restored correctly as well.
            for (Int32 index = DeletedList.Count - 1; index >= 0; index--)
            {
                C item = DeletedList[index];
                if (_childrenAtBeginEdit.Contains(item))
                {
                    UnDeleteChild(item);
                }
            }
            
            // remove all new children
            for (Int32 index = this.Count - 1; index >= 0; index--)
            {
                C item = this[index];
                EditableObjectBase editableObject = item as EditableObjectBase;

                if (!_childrenAtBeginEdit.Contains(item))
                {
                    // Check if the child previously had been added to this collection
                    // in the BeginEdit - CancelEdit cycle and revert the action.
                    RemoveAt(index);
                    // RemoveAt goes through RemoveItem, which puts the item into DeletedList. It
                    // is taken out again so that an item added during the edit is not deleted on
                    // the next Save.
                    DeletedList.Remove(item);

                    if (editableObject != null && !DoesNotOwnChildObjects)
                    {
                        editableObject.Dispose();
                    }
                }
                else   // Call CancelEdit on all other children
                {
                    if (editableObject != null)
                    {
                        // The child cancels first, and then the snapshot values below overwrite
                        // whatever its CancelEdit restored.
                        editableObject.CancelEdit();


                        foreach (string key in editableObject.PropertyMap.Keys)
                        {
                            editableObject.PropertyMap[key].ConfirmedValue =
                                editableObject.PropertyMap[key].LastConfirmedValue;

                            // ConfirmedValue is always restored. Value is restored, and
                            // PropertyChanged raised, only for properties that actually changed.
                            if (!Object.Equals(editableObject.PropertyMap[key].LastValue, editableObject.PropertyMap[key].Value))
                            {
                                editableObject.PropertyMap[key].Value = editableObject.PropertyMap[key].LastValue;
                                editableObject.DoPropertyChanged(key);
                            }
                        }
                    }
                }
            }
        } // CancelEdit

        /// <summary>
        /// Causes all children to save their data after an edit and resets the state of this object.
        /// </summary>
        public void EndEdit()
        {
            foreach (C child in this)
            {
                EditableObjectBase editableObject = child as EditableObjectBase;

                if (editableObject != null)
                {
                    editableObject.EndEdit();
                }
            }
        } // EndEdit
        #endregion





        private List<C> _deletedList;



        
    } // Class
} // Namespace
