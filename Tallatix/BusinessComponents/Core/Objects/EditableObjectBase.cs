namespace Tallatix.BusinessComponents.Core.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Transactions;

    using Tallatix.BusinessComponents.Core.Objects;

    using Valvavel.Core.Diagnostics.Logging;
    using Valvavel.Core.Persistence;
    using FieldInfo = System.Reflection.FieldInfo;

    /// <summary>
    /// Bases Implementierung von <see cref="IEditableBusinessObject"/>.
    /// </summary>
    [DataContract]
    public abstract class EditableObjectBase : BusinessObjectBase, IEditableBusinessObject, IBusinessObject, IBusinessCore, IDataErrorInfo, IDisposable, ISaveable, IEditableObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Persister.
        /// </summary>        
        private Persister _persister;

        /// <summary>
        /// Berechtigung das das Objekt gelöscht werden darf.
        /// </summary>
        private Approval _deleteApproved;

        /// <summary>
        /// Speichert, ob das Objekt im Moment gespeichert wird.
        /// </summary>
        private bool _isExecuteSaving;

        /// <summary>
        /// Speichert, ob das BusinessObject beim <see cref="BeginEdit"/> dirty war.
        /// </summary>
        private bool _dirtyAtBeginEdit;

        /// <summary>
        /// Speichert, ob das BusinessObject im editierungsmodus ist.
        /// </summary>
        private bool _beginEditSeen;

        /// <summary>
        /// Speichert, ob das Objekt disposed ist.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Der Name der Eigenschaft, die die ID für den automatischen Property-Speicher enthält.
        /// Der Automatische Property-Speicher wird nicht verwendet, wenn der Wert null ist.
        /// </summary>
        private string _propertyStoreIdPropertyName;

        /// <summary>
        /// Notification nach saving.
        /// </summary>
        public event EventHandler SavingEvent;

        /// <summary>
        /// Notification nach saved.
        /// </summary>
        public event EventHandler SavedEvent;

        /// <summary>
        /// Notification vor approve.
        /// </summary>
        public event EventHandler<ApproveEventArgs> ApproveDeleteEvent;

        /// <summary>
        /// Notification vor KeyChanging.
        /// </summary>
        public event EventHandler<KeyChangingEventArgs> KeyChangingEvent;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="instance"><see cref="ISessionInstance"/>.</param>
        /// <param name="persister">Persister.</param>        
        protected EditableObjectBase(ISessionInstance instance, Persister persister) : base(instance)
        {
            this._persister = persister;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        protected EditableObjectBase()
            : base(null)
        {
        }

        /// <summary>
        /// Destruktor.
        /// </summary>
        ~EditableObjectBase()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Gibt das Persister Objekt zurück.       
        /// </summary>
        public Persister Persister
        {
            get
            {
                return this._persister;
            }

            set
            {
                this._persister = value;
            }
        }

        /// <summary>
        /// Gibt zurück ob das Objekt gelöscht werden darf oder nicht.            
        /// </summary>
        /// <value><c>true</c> wenn das Objekt gelöscht werden kann.</value>
        public Approval DeleteApproved
        {
            get
            {
                return this._deleteApproved;
            }

            set
            {
                this._deleteApproved = value;
            }
        }

        /// <summary>
        /// Gibt zurück, ob BeginEdit gesehen wurde.         
        /// </summary>
        public bool BeginEditSeen
        {
            get
            {
                return this._beginEditSeen;
            }
        }

        /// <summary>
        /// Gibt den Name der Eigenschaft, die die ID für den automatischen Property-Speicher enthält.
        ///  Der Automatische Property-Speicher wird nicht verwendet, wenn der Wert null ist. 
        /// </summary>        
        public string PropertyStoreIdPropertyName
        {
            get
            {
                return this._propertyStoreIdPropertyName;
            }

            set
            {
                this._propertyStoreIdPropertyName = value;
            }
        }

        /// <summary>
        /// Notifikation vor der Delet-Methode.
        /// Bei der ersten Anfrage sollen verschiedene Kriterien zur Verfügung stehen
        /// welche geprüft werden ob eine NotApproved zurückgegeben werden soll.            
        /// </summary>
        /// <returns>Ein Enum Approval welches angibt was gemacht werden soll.</returns>
        public Approval ApproveDelete()
        {
            EventHandler<ApproveEventArgs> localEvent = this.ApproveDeleteEvent;
            if (localEvent != null)
            {
                // Every handler receives the same args instance; the value left after the last
                // handler has run is returned.
                ApproveEventArgs args = new ApproveEventArgs();
                localEvent(this, args);
                return args.Approval;
            }

            // there are no handlers for this notification; default behavior is to approve
            return Approval.Approved;
        }

        /// <summary>
        /// Löst das <see cref="SavingEvent"/> aus.
        /// </summary>
        public void NotifySaving()
        {
            EventHandler localEvent = this.SavingEvent;
            if (localEvent != null)
            {
                localEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Löst das <see cref="SavedEvent"/> aus.
        /// </summary>
        public void NotifySaved()
        {
            EventHandler localEvent = this.SavedEvent;
            if (localEvent != null)
            {
                localEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Löst das <see cref="KeyChangingEvent"/> aus.
        /// </summary>
        /// <param name="key">Der neue Key.</param>
        public void NotifyKeyChanging(object key)
        {
            EventHandler<KeyChangingEventArgs> localEvent = this.KeyChangingEvent;

            if (localEvent != null)
            {
                KeyChangingEventArgs args = new KeyChangingEventArgs();
                args.Key = key;
                localEvent(this, args);
            }
        }

        /// <summary>
        /// Disposed das Objekt.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposed das Objekt.
        /// </summary>
        /// <param name="disposing">True wenn gedisposed wird.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    // An edit begun but never ended or cancelled is only logged at debug level;
                    // the pending edit state is left as it is.
                    if (this._beginEditSeen)
                    {
                        this.LogFaultyBeginEdit();
                    }

                    // Children are disposed before the persister.
                    DisposeChildObjects();

                    // dispose used managed recources
                    if (this.Persister != null)
                    {
                        this.Persister.Dispose();
                    }
                }
            }

            // Set on the finalizer path too, so any later call does nothing.
            this._isDisposed = true;
        }

        /// <summary>
        /// Fehlerhafte (ungepaarter) verwendung von <see cref="BeginEdit"/> protokollieren.
        /// </summary>
        private void LogFaultyBeginEdit()
        {
            Log<EditableObjectBase>.Debug(string.Format(CultureInfo.InvariantCulture, "BeginEdit called with no corresponding EndEdit or CancelEdit on object of type {0}.", GetType()));
        }

        /// <summary>
        /// Speichert das Objekt.
        /// </summary>
        public virtual void Save()
        {
            // save not necessary?
            if (!IsDirty)
            {
                // With nothing dirty, no transaction is opened and no event is raised.
                return;
            }

            // already saving?
            if (this._isExecuteSaving)
            {
                // Guards against re-entry. If a child's save calls back into this object's Save
                // while it is running, the inner call returns at once instead of saving twice. The
                // flag is cleared in the finally below, also after a failure.
                return;
            }

            this._isExecuteSaving = true;

            try
            {
                // Required joins an ambient transaction when one exists, so child saves called
                // from inside this block share the parent's transaction rather than opening their
                // own. The timeout is one hour (hours 1, minutes 0, seconds 0).
                using (TransactionScope ts = new TransactionScope(
                    TransactionScopeOption.Required, new TimeSpan(1, 0, 0)))
                {
                    this.Persister.BeginTransaction();
                    EntityTransactionScope tsEntityFramework = null;
                    if (!this.Persister.NoEntityScope)
                    {
                        tsEntityFramework = new EntityTransactionScope();
                    }

                    // The first child pass runs inside this try, so a child save that throws
                    // leaves the entity scope disposed without being completed.
                    try
                    {
                        // children with SaveBeforeParent == true
                        this.SaveChildObjects(false);

                        // Only this object's own changes count here. When only children were
                        // dirty, DirectSave and the Saving and Saved events are skipped and the
                        // entity scope is completed with nothing written.
                        if (this.IsShallowDirty)
                        {
                            this.NotifySaving();
                            this.DirectSave();

                            // do not mess up when this business object is in the edit context of a collection
                            this.SetDirty(false);
                            // The entity scope is completed right after this object's own write
                            // and before the Saved handlers run, so work done by those handlers
                            // falls outside it.
                            if (tsEntityFramework != null)
                            {
                                tsEntityFramework.Complete();
                                tsEntityFramework.Dispose();
                                tsEntityFramework = null;
                            }

                            this.NotifySaved();
                            // SetNew(false) comes after NotifySaved, so Saved handlers still see
                            // IsNew as true for a first insert. The after-parent child pass below
                            // then runs with IsNew already false.
                            this.SetNew(false);
                        }
                        else
                        {
                            if (tsEntityFramework != null)
                            {
                                tsEntityFramework.Complete();
                                tsEntityFramework.Dispose();
                                tsEntityFramework = null;
                            }
                        }
                    }
                    finally
                    {
                        // Non-null here only when an exception left the try before Complete, and
                        // disposing an uncompleted scope discards its work. Setting the variable
                        // to null above keeps a completed scope from being disposed a second time.
                        if (tsEntityFramework != null)
                        {
                            tsEntityFramework.Dispose();
                        }
                    }

                    // children with SaveBeforeParent == false
                    this.SaveChildObjects(true);

                    // a dependent object may have modified this object's child, causing it to becoming dirty
                    // during save operation, which would indicate that save has not persisted everything    
                    if (this.IsShallowDirty)
                    {
                        // Caught below like any other exception, so Persister.Rollback runs and
                        // the transaction scope is never completed.
                        throw new OperationCanceledException("Child object saved after parent object has made the parent dirty. Hint: change SaveBeforeParent property.");
                    }

                    this.Persister.Commit();

                    // Without this call the scope rolls back when the using block disposes it.
                    ts.Complete();

                    // Reached only after Commit and Complete. Skipped when the name is null or
                    // empty, or when the type has no public property of that name.
                    if (!string.IsNullOrEmpty(this.PropertyStoreIdPropertyName))
                    {
                        PropertyInfo idProp = this.GetType().GetProperty(this.PropertyStoreIdPropertyName);
                        if (idProp != null)
                        {
                            object id = idProp.GetValue(this, null);
                            PropertyStore.Instance.Save(this, id);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including one from a child save or a validation error from
                // DirectSave, rolls back the persister and is rethrown unchanged.
                this.Persister.Rollback();
                throw;
            }
            finally
            {
               this._isExecuteSaving = false;
            }
        }

        /// <summary>
        /// Löscht das Objekt.
        /// </summary>
        public virtual void Delete()
        {
            // Kept in DeleteApproved so callers can see why a delete did nothing.
            this._deleteApproved = this.ApproveDelete();
            switch (this._deleteApproved)
            {
                case Approval.NotApproved:
                    // A refused delete returns quietly; callers learn of it only through
                    // DeleteApproved.
                    return;

                case Approval.Unexpected:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentUICulture,            
#pragma warning disable 612,618                                                              
							Tallatix.BusinessComponents.Core.Objects.Resources.Exceptions.UnexpectedDeleteException,
							this.GetType()));
#pragma warning restore 612,618
                case Approval.Approved:
                // Any value other than NotApproved and Unexpected is treated as approval.
                default:
                    try
                    {
                        // Uses the default timeout, not the hour used by Save, and joins an
                        // ambient transaction if one exists.
                        using (TransactionScope ts = new TransactionScope())
                        {
                            this.Persister.BeginTransaction();

                            // children with DeleteAfterParent == false
                            this.DeleteChildObjects(false);

                            // Unlike Save, the entity scope is used here even when
                            // Persister.NoEntityScope is set.
                            using (EntityTransactionScope tsEntityFramework = new EntityTransactionScope())
                            {
                                this.DirectDelete();

                                tsEntityFramework.Complete();
                            }

                            // children with DeleteAfterParent == true
                            this.DeleteChildObjects(true);

                            this.Persister.Commit();

                            ts.Complete();

                            if (!string.IsNullOrEmpty(this.PropertyStoreIdPropertyName))
                            {
                                PropertyInfo idProp = this.GetType().GetProperty(this.PropertyStoreIdPropertyName);
                                if (idProp != null)
                                {
                                    object id = idProp.GetValue(this, null);
                                    PropertyStore.Instance.Delete(this, id);
                                }
                            }

                        }
                    }
                    catch (Exception)
                    {
                        this.Persister.Rollback();
                        throw;
                    }

                    return;   
            }
        }

        /// <summary>
        /// Changed-Event.
        /// </summary>        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Interface Implementierung.
        /// </summary>
        /// <param name="propertyName">PropertyName.</param>
        public void DoPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Speichert alle Child Objects.
        /// </summary>
        /// <param name="afterParent">Objekt worden vor dem Parent gespeichert.</param>
        protected void SaveChildObjects(bool afterParent)
        {
            Dictionary<string, ChildObjectInfo> childObjectInfos = this.ChildObjectInfos;

            // Children are visited in dictionary order, which defines no order among siblings.
            foreach (string propName in childObjectInfos.Keys)
            {
                ChildObjectInfo i = childObjectInfos[propName];

                // NoSave wirkt schon hier
                if (i.ChildAttributes.NoSave == true)
                {
                    continue;
                }

                // Unloaded children are fetched through their property only for a new parent. For
                // an existing parent, a child that was never loaded stays null and is not saved.
                if (this.IsNew && i.CoreObject == null)
                {
                    // if a new parent gets saved all child business objects will also be saved
                    // if so we have to fill the localfield, otherwise we lost this information
                    PropertyInfo p = this.GetType().GetProperty(propName);
                    i.CoreObject = (IBusinessCore)p.GetValue(this, null);
                }

                // With afterParent false this saves the children whose SaveBeforeParent is true;
                // with true, the rest. Each child is therefore saved in exactly one of the two
                // passes.
                if (i.CoreObject != null && i.CoreObject.SaveBeforeParent != afterParent)
                {
                    // speichern
                    ISaveable saveChild = i.CoreObject as ISaveable;
                    if (saveChild != null)
                    {
                        saveChild.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Disposed alle Child Objects.        
        /// </summary>
        protected void DisposeChildObjects()
        {
            Dictionary<string, ChildObjectInfo> childObjectInfos = this.ChildObjectInfos;

            foreach (string propName in childObjectInfos.Keys)
            {
                ChildObjectInfo i = childObjectInfos[propName];

                // Children marked NoDelete are not disposed, and neither are children that were
                // never loaded.
                if (i.ChildAttributes.NoDelete == true)
                {
                    continue;
                }
                
                IDisposable disposeChild = i.CoreObject as IDisposable;
                if (disposeChild != null)
                {
                    disposeChild.Dispose();
                }
            }
        }

        /// <summary>
        /// Löscht alle Child Objects.
        /// </summary>
        /// <param name="afterParent">Objekt worden vor dem Parent gelöscht.</param>
        /// <exception cref="ArgumentException">Falls das Objekt nicht gelöscht werden darf.</exception>
        protected void DeleteChildObjects(bool afterParent)
        {
            Dictionary<string, ChildObjectInfo> childObjectInfos = this.ChildObjectInfos;

            foreach (string propName in childObjectInfos.Keys)
            {
                ChildObjectInfo i = childObjectInfos[propName];

                // NoDelete wirkt schon hier
                if (i.ChildAttributes.NoDelete == true)
                {
                    continue;
                }

                // Unlike saving, every unloaded child is loaded here regardless of IsNew, so
                // children never read are still deleted.
                if (i.CoreObject == null)
                {
                    // if a new parent gets saved all child business objects will also be saved
                    // if so we have to fill the localfield, otherwise we lost this information
                    PropertyInfo p = this.GetType().GetProperty(propName);
                    i.CoreObject = (IBusinessCore)p.GetValue(this, null);
                }

                // Pass false deletes children whose DeleteAfterParent is false before the parent;
                // pass true deletes the rest afterwards.
                if (i.CoreObject != null && i.CoreObject.DeleteAfterParent == afterParent)
                {
                    // delete Child
                    ISaveable deleteChild = i.CoreObject as ISaveable;
                    if (deleteChild != null)
                    {
                        deleteChild.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Speichert die Validierte Eigenschaften in einem neuen Entity.
        /// </summary>
        /// <exception cref="System.ArgumentException">
        /// Wenn das Objekt invalid ist und der Rule Severity Error (<see cref="RuleSeverity.Error"/>) ist.
        /// </exception>
        protected virtual void DirectSave()
        {
            // object is invalid and the contained rule is an error rule
            if (this.HasErrors)
            {
                foreach (BrokenRule rule in this.BrokenRulesCollection)
                {
                    // Only rules of Error severity block the save; other severities pass. The
                    // first Error rule found is named in the exception.
                    if (rule.Severity == RuleSeverity.Error)
                    {
                        throw new ArgumentException(string.Format(CultureInfo.CurrentUICulture, Tallatix.BusinessComponents.Core.Objects.Resources.Exceptions.ObjectHasErrorsException, this.GetType(), rule.Description));
                    }
                }
            }

            // Runs before Entity is tested, so whatever it sets up is seen by the null check
            // below.
            this.Persister.PreShallowSave();

            // get object, if there's an object the querymode is off
            if (this.Persister.Entity != null)
            {
                foreach (string key in this.PropertyMap.Keys)
                {
                    PropertyInfo prop = this.Persister.Entity.GetType().GetProperty(key);

                    // Keys without a matching property on the entity are skipped without notice.
                    if (prop != null)
                    {
                        prop.SetValue(this.Persister.Entity, this.PropertyMap[key].Value, null);
                    }
                }
            }
            else
            {
                foreach (string key in this.PropertyMap.Keys)
                {
                    PropertyInfo prop = this.Persister.QueryEntity.GetType().GetProperty(key);
                    prop.SetValue(this.Persister.QueryEntity, this.PropertyMap[key].Value, null);
                }
            }

            // Pending values are emptied after they have been copied and before ShallowSave runs.
            this.PropertyMap.Clear();

            this.Persister.ShallowSave();
        }

        /// <summary>
        /// Löscht das Objekt in die Datenbank.        
        /// </summary>
        protected virtual void DirectDelete()
        {
            this.Persister.ShallowDelete();
        }

        /// <summary>
        /// Beginnt eine Transaktion.
        /// </summary>
        public void BeginEdit()
        {
            // Nested calls do nothing, so a single EndEdit or CancelEdit ends the edit however
            // often BeginEdit was called.
            if (!this._beginEditSeen)
            {
                // The own dirty state is recorded and then cleared, so EndEdit and CancelEdit can
                // tell changes made during the edit from earlier ones.
                this._dirtyAtBeginEdit = this.IsShallowDirty;

                this.SetDirty(false);

                foreach (string key in this.PropertyMap.Keys)
                {
                    // Snapshot that CancelEdit restores from.
                    this.PropertyMap[key].ConfirmedValue = this.PropertyMap[key].Value;
                }

                // auch alle child editable objects notifizieren
                foreach (string propName in this.ChildObjectInfos.Keys)
                {
                    ChildObjectInfo i = this.ChildObjectInfos[propName];

                    // NoSave wirkt schon hier
                    if (i.ChildAttributes.NoSave == true)
                    {
                        continue;
                    }

                    // Here children are loaded even for an existing parent, so every child not
                    // marked NoSave enters the edit.
                    if (i.CoreObject == null)
                    {
                        // if a new parent gets saved all child business objects will also be saved
                        // if so we have to fill the localfield, otherwise we lost this information
                        PropertyInfo p = this.GetType().GetProperty(propName);
                        i.CoreObject = (IBusinessCore)p.GetValue(this, null);
                    }

                    IEditableObject iedit = i.CoreObject as IEditableObject;
                    if (iedit != null)
                    {
                        iedit.BeginEdit();
                    }
                }

                this._beginEditSeen = true;
            }
        }

        /// <summary>
        /// Verwirft alle Änderungen und beendet die Transaktion.
        /// </summary>
        public void CancelEdit()
        {
            // auto propertystore
            if (!string.IsNullOrEmpty(this.PropertyStoreIdPropertyName))
            {
                PropertyInfo idProp = this.GetType().GetProperty(this.PropertyStoreIdPropertyName);
                if (idProp != null)
                {
                    object id = idProp.GetValue(this, null);
                    PropertyStore.Instance.Cancel(this, id);
                }
            }

            // Keys are collected first and removed after the loop, so the map is not changed while
            // its keys are enumerated.
            List<string> removeKeys = new List<string>();

            foreach (string key in this.PropertyMap.Keys)
            {
                // A null ConfirmedValue marks a key added after BeginEdit. A property whose value
                // was already null at BeginEdit is removed as well rather than reset.
                if (this.PropertyMap[key].ConfirmedValue == null)
                {
                    removeKeys.Add(key);
                }
                else
                {
                    if (!object.Equals(this.PropertyMap[key].ConfirmedValue, this.PropertyMap[key].Value))
                    {
                        this.PropertyMap[key].Value = this.PropertyMap[key].ConfirmedValue;
                        this.DoPropertyChanged(key);
                    }
                }
            }

            // Properties die neu in der BeginEdit-Transaktion hinzugefügt wurden, aus der Map entfernen.
            foreach (string key in removeKeys)
            {
                this.PropertyMap.Remove(key);
                this.DoPropertyChanged(key);
            }

            // auch alle child editable objects notifizieren
            foreach (string propName in this.ChildObjectInfos.Keys)
            {
                // Unlike BeginEdit, all loaded children are cancelled here, including NoSave ones,
                // and no unloaded child is fetched.
                IEditableObject iedit = this.ChildObjectInfos[propName].CoreObject as IEditableObject;
                if (iedit != null)
                {
                    iedit.CancelEdit();
                }
            }

            // restore dirty-state of root object
            this.SetDirty(this._dirtyAtBeginEdit);

            // The dirty flag restored above comes from the last BeginEdit, or is false if none has
            // run.
            this._beginEditSeen = false;
        }

        /// <summary>
        /// Beendet die Transaktion und verwendet die vorgenommenen Änderungen.
        /// </summary>       
        public void EndEdit()
        {

            foreach (string key in this.PropertyMap.Keys)
            {
                this.PropertyMap[key].ConfirmedValue = this.PropertyMap[key].Value;
            }

            // auch alle child editable objects notifizieren
            foreach (string propName in this.ChildObjectInfos.Keys)
            {
                // Children skipped by BeginEdit for NoSave are ended here as well.
                IEditableObject iedit = this.ChildObjectInfos[propName].CoreObject as IEditableObject;
                if (iedit != null)
                {
                    iedit.EndEdit();
                }
            }

            // restore dirty-state of root object
            this.SetDirty(this.IsShallowDirty || this._dirtyAtBeginEdit);

            // The dirty flag set above is true when the object changed during the edit or was
            // already dirty at BeginEdit. For example, clean at BeginEdit and unchanged gives
            // false; dirty at BeginEdit and unchanged stays true.
            this._beginEditSeen = false;
        }

        /// <summary>
        /// Gibt alle gebrochenen Regeln zurück.
        /// </summary>       
        public virtual string Error
        {
            get
            {
                if (this.HasErrors)
                {
                    return this.BrokenRulesCollection.ToString();
                }
                else
                {
                    // An empty string, not null, signals that there are no errors.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gibt das erste gebrochenen Regel zurück.
        /// </summary>        
        public virtual string this[string columnName]
        {
            get
            {
                string result = string.Empty;
                // Rules are re-run on every read, once per column asked about. Only the first
                // broken rule for the column is returned, and an empty string means no error.
                this.CheckRules();
                IBrokenRule rule = this.ValidationRules.GetBrokenRules().GetFirstBrokenRule(columnName);
                if (rule != null)
                {
                    result = rule.Description;
                }

                return result;
            }
        }
        
        /// <summary>
        /// Gibt den original unverändersten Wert eine Eigenschaftes zurück.
        /// </summary>
        /// <param name="propertyName">Eigenschaft dessen Originalwert gesucht wird.</param>
        /// <returns>Originalwert der Eigenschaft <paramref name="propertyName"/>.</returns>        
        public object GetOriginalProperty(string propertyName)
        {
            // welches objekt: entity oder child objekt?
            IEntity entity = this.Persister.Entity;
            // A property found on the entity returns the entity's value, not a value still pending
            // in PropertyMap.
            PropertyInfo pi = entity.GetType().GetProperty(propertyName);

            // entity
            if (pi != null)
            {
                return pi.GetValue(entity, null);
            }
            else
            {
                // child objekt
                pi = this.GetType().GetProperty(propertyName);

                if (pi == null)
                {
                    throw new ArgumentNullException(propertyName);
                }

                // detach child
                object boobj = null, childobj = pi.GetValue(this, null);
                // These flags do not return private fields declared in base classes, so the child
                // is found only when a field visible on the runtime type holds it.
                FieldInfo[] fi = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (FieldInfo f in fi)
                {
                    if (object.Equals(f.GetValue(this), childobj))
                    {
                        // The backing field and CoreObject are cleared so the property getter runs
                        // as if the child were not loaded; its result is kept, and both are
                        // restored right after.
                        f.SetValue(this, null);
                        this.ChildObjectInfos[propertyName].CoreObject = null;
                        boobj = pi.GetValue(this, null);
                        f.SetValue(this, childobj); 
                        this.ChildObjectInfos[propertyName].CoreObject = (IBusinessCore)childobj;
                        break;
                    }
                }

                // Also thrown when no field held the child or when the getter returned null; the
                // parameter name is set to propertyName.
                if (boobj == null)
                {
                    throw new ArgumentNullException(propertyName);
                }

                return boobj;
            }
        }

        /// <summary>
        /// Lädt ein child neu.
        /// </summary>
        /// <param name="propertyName">Propertyname.</param>
        /// <returns>Das nue geladene Child.</returns>
        public object ReloadChild(string propertyName)
        {
            // An unknown name throws KeyNotFoundException from the dictionary.
            IBusinessCore bo = this.ChildObjectInfos[propertyName].CoreObject;

            if (bo != null)
            {
                // detach child
                FieldInfo[] fi = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (FieldInfo f in fi)
                {
                    if (object.Equals(f.GetValue(this), bo))
                    {
                        f.SetValue(this, null);
                        break;
                    }
                }

                // dispose
                IDisposable disposable = bo as IDisposable;
                // The old child is disposed after being detached, so any reference a caller still
                // holds points to a disposed object.
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                
                // set null
                this.ChildObjectInfos[propertyName].CoreObject = null;
            }

            // get field
            PropertyInfo pi = this.GetType().GetProperty(propertyName);
            if (pi == null)
            {
                throw new ArgumentNullException(propertyName);
            }

            // The getter runs with the backing field and CoreObject cleared; its result is
            // returned.
            return pi.GetValue(this, null);
        }
    }
}
