/*
 * Keeps extra named property values for entities outside their own classes, keyed by the entity's
 * runtime type name plus an id read by reflection, and persists committed values to an XML file.
 * An entry moves among three collections: SetProperty puts a first-time entity's values in
 * _newObjects keyed by the entity instance, moves a committed entry from _objects into
 * _changedObjects after snapshotting its values, and edits already-changed entries in place. Save
 * commits, Cancel reverts or drops a pending entry, and Delete forgets the entity in every
 * collection. Only _objects is written by SaveToFile and read by LoadFromFile, in the folder given
 * by the static DataBasePath, which must be set before Instance is first read for the
 * constructor's load to find the file.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using Tallatix.BusinessComponents.Core.Objects.Interfaces;
using Tallatix.BusinessComponents.Core.Objects.PropertyAttributes;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Store data of a PropertyStoreObject
    /// </summary>
    public class PropertyStore
    {
        /// <summary>
        /// Created lazily by Instance; the public constructor still allows separate stores, each
        /// with its own lists.
        /// </summary>
        private static PropertyStore _instance;

        /// <summary>
        /// Save all additional properties in this XML file
        /// </summary>
        private string xmlFileName;

        /// <summary>
        /// All PropertyStoreObjects. New, changed and unchanged objects.
        /// </summary>
        private List<PropertyStoreObject> _objects;

        /// <summary>
        /// Only changed objects
        /// </summary>
        private List<PropertyStoreObject> _changedObjects;

        /// <summary>
        /// New added objects
        /// </summary>
        private Dictionary<object, PropertyStoreObject> _newObjects;

        /// <summary>
        /// Property values of changed objects as they were before their first edit
        /// </summary>
        private Dictionary<PropertyStoreObject, List<PropertyStoreObject.ObjectModelProperty>> _originalProperties;

        /// <summary>
        /// Static, so shared by every store; while it is null or empty, SaveToFile and LoadFromFile
        /// return true without touching disk and the store lives only in memory.
        /// </summary>
        private static string _dataBasePath;

        public static PropertyStore Instance
        {
            get 
            {
                // The first read builds the store and its constructor loads the file, so a
                // DataBasePath set afterwards has no effect on this instance until LoadFromFile is
                // called again.
                if (_instance == null)
                {
                    _instance = new PropertyStore();
                }
                return PropertyStore._instance;
            }
        }

        /// <summary>
        /// Exposes the committed list itself; assigning a new list changes what GetProperty, Save
        /// and SaveToFile work on, while pending new and changed entries are left as they are.
        /// </summary>
        public List<PropertyStoreObject> Objects
        {
            get { return _objects; }
            set { _objects = value; }
        }

        public static string DataBasePath
        {
            get { return PropertyStore._dataBasePath; }
            set { PropertyStore._dataBasePath = value; }
        }

        /// <summary>
        /// Constructor of PropertyStore
        /// </summary>
        public PropertyStore()
        {
            // Joined to DataBasePath with a backslash, so a path of "Data" gives
            // "Data\PropertyStore.xml".
            xmlFileName = "PropertyStore.xml";
            _objects = new List<PropertyStoreObject>();
            _changedObjects = new List<PropertyStoreObject>();
            _newObjects = new Dictionary<object, PropertyStoreObject>();
            _originalProperties = new Dictionary<PropertyStoreObject, List<PropertyStoreObject.ObjectModelProperty>>();

            // The collections must exist first, because LoadFromFile may call SaveToFile, which
            // serializes _objects; a successful load replaces the empty _objects list.
            LoadFromFile();
        }

        /// <summary>
        /// Called on commit EditableObject. Set completly new added obj on list of new added PropertyStoreObjects.
        /// If a object with same Id and objecttype already exists, than update its properties
        /// </summary>
        public void Save(object obj, object id)
        {
            // Two paths: a pending new entry for this instance is taken out of _newObjects and
            // merged into or added to _objects; otherwise a changed entry matching type and id
            // goes back to _objects with its snapshot dropped, making its edits permanent. With
            // neither, nothing happens.
            PropertyStoreObject propObj;
            // set it
            bool isSet = false;

            // save to all objects
            if (_newObjects.TryGetValue(obj, out propObj))
            {
                _newObjects.Remove(obj);

                foreach (PropertyStoreObject item in _objects)
                {
                    // Object.Equals compares boxed ids by value, so two boxed ints of 5 match; the
                    // type is taken from the type name stored on the pending entry.
                    if (Object.Equals(item.Id, id) && item.ObjectType == propObj.ObjectType)
                    {
                        // Same-named values overwrite, others are appended: existing {A=1, B=2}
                        // merged with new {B=3, C=4} gives {A=1, B=3, C=4}.
                        foreach (PropertyStoreObject.ObjectModelProperty newItem in propObj.ObjectModelProperties)
                        {
                            bool isEqual = false;
                            foreach (PropertyStoreObject.ObjectModelProperty existItem in item.ObjectModelProperties)
                            {
                                if (existItem.Name == newItem.Name)
                                {
                                    isEqual = true;
                                    existItem.Value = newItem.Value;
                                }
                            }
                            if (isEqual == false)
                            {
                                item.ObjectModelProperties.Add(newItem);
                            }
                        }
                        isSet = true;
                        break;
                    }
                }
                // set new
                if (isSet == false)
                {
                    // The id passed to Save replaces whatever id SetProperty read, so an id that
                    // only becomes known at commit time is the one stored.
                    propObj.Id = id;
                    _objects.Add(propObj);
                }
            }
            else
            {
                // Changed entries are found by type name and id rather than by instance, because
                // SetProperty moved them out of _objects using that key.
                foreach (PropertyStoreObject changedItem in _changedObjects)
                {
                    if (changedItem.ObjectType == obj.GetType().ToString() && Object.Equals(changedItem.Id, id))
                    {
                        // The loop breaks right after changing the list, so enumeration never
                        // resumes over the modified collection.
                        _changedObjects.Remove(changedItem);
                        _originalProperties.Remove(changedItem);
                        _objects.Add(changedItem);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Remove changed object from PropertyStore
        /// </summary>
        public void Cancel(object obj, object id)
        {
            // remove from changedObjects list, changed data are reverted
            foreach (PropertyStoreObject item in _changedObjects)
            {
                // A changed entry gets its pre-edit values back from the snapshot and returns to
                // _objects; the method then returns, so the pending new entries are not searched.
                if (item.ObjectType == obj.GetType().ToString() && Object.Equals(item.Id, id))
                {
                    _changedObjects.Remove(item);
                    List<PropertyStoreObject.ObjectModelProperty> original;
                    // With no snapshot the entry is only dropped from _changedObjects and does not
                    // return to _objects.
                    if (_originalProperties.TryGetValue(item, out original))
                    {
                        item.ObjectModelProperties = original;
                        _originalProperties.Remove(item);
                        _objects.Add(item);
                    }
                    return;
                }
            }

            // remove from new objects list
            foreach (PropertyStoreObject item in _newObjects.Values)
            {
                // Pending entries are keyed by entity instance, so the key is found by scanning
                // for the one whose value is this same entry object.
                if (item.ObjectType == obj.GetType().ToString() && Object.Equals(item.Id, id))
                {
                    foreach (object key in _newObjects.Keys)
                    {
                        PropertyStoreObject psObj;
                        if (_newObjects.TryGetValue(key, out psObj) && psObj == item)
                        {
                            // Both loops break right after the removal, so neither enumerates the
                            // dictionary again after it has changed.
                            _newObjects.Remove(key);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Delete an object from PropertyStore
        /// </summary>
        public void Delete(object obj, object id)
        {
            // remove from objects list
            foreach (PropertyStoreObject item in _objects)
            {
                // Removes the first match from each of the three collections in turn; the removal
                // reaches the XML file only at the next SaveToFile.
                if (item.ObjectType == obj.GetType().ToString() && Object.Equals(item.Id, id))
                {
                    _objects.Remove(item);
                    break;
                }
            }

            // remove from changedObjects list, all changed data are deleted
            foreach (PropertyStoreObject item in _changedObjects)
            {
                if (item.ObjectType == obj.GetType().ToString() && Object.Equals(item.Id, id))
                {
                    _changedObjects.Remove(item);
                    // The snapshot goes too, so a later Cancel for this entity finds nothing to
                    // restore.
                    _originalProperties.Remove(item);
                    break;
                }
            }

            // remove from new objects list
            foreach (PropertyStoreObject item in _newObjects.Values)
            {
                if (item.ObjectType == obj.GetType().ToString() && Object.Equals(item.Id, id))
                {
                    foreach (object key in _newObjects.Keys)
                    {
                        PropertyStoreObject psObj;
                        if (_newObjects.TryGetValue(key, out psObj) && psObj == item)
                        {
                            _newObjects.Remove(key);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Set property of any entity with PropertyAttribute
        /// </summary>
        private void SetProperty(object obj, string propName, object propValue)
        {
            // read current value
            bool isDirty = GetProperty(obj, propName) != propValue;
            // on insert case, now value exist. Don't read next changed list, if insert an new object
            bool isSet = false;
            // Lookup order is pending new entry by instance, then changed entries, then committed
            // entries, and finally a new pending entry; the first step that sets the value stops
            // the rest, and isDirty above was taken from the value before this call. The id may be
            // null when the entity exposes none, and null ids then match each other.
            object id = GetEditableObjectId(obj);

            // set value on list of "new" objects
            PropertyStoreObject newObj;
            if (_newObjects.TryGetValue(obj, out newObj) )
            {
                // on new objects, set id only one times.
                if (newObj.Id == null)
                {
                    // The id is only filled in while it is still null; Save later replaces it with
                    // the id it is given.
                    newObj.Id = id;
                }

                bool isExist = false;
                foreach (PropertyStoreObject.ObjectModelProperty pObj in newObj.ObjectModelProperties)
                {
                    if (pObj.Name == propName)
                    {
                        pObj.Value = propValue;
                        isExist = true;
                    }
                }
                if (isExist == false)
                {
                    newObj.ObjectModelProperties.Add(new PropertyStoreObject.ObjectModelProperty(propName, propValue));
                }
                
                isSet = true;
            }

            // set value on list of changed objects
            if (isSet == false)
            {
                foreach (PropertyStoreObject item in _changedObjects)
                {
                    if (item.ObjectType == obj.GetType().ToString() && Object.Equals(item.Id, id))
                    {
                        bool isExist = false;
                        foreach (PropertyStoreObject.ObjectModelProperty pObj in item.ObjectModelProperties)
                        {
                            if (pObj.Name == propName)
                            {
                                pObj.Value = propValue;
                                isExist = true;
                            }
                        }
                        if (isExist == false)
                        {
                            item.ObjectModelProperties.Add(new PropertyStoreObject.ObjectModelProperty(propName, propValue));
                        }
                        isSet = true;
                    }
                }
            }

            // after this set value on list of known objects and mark it as changed
            if (isSet == false)
            {
                foreach (PropertyStoreObject item in _objects)
                {
                    if (item.ObjectType == obj.GetType().ToString() && Object.Equals(item.Id, id))
                    {
                        // Snapshots name/value pairs as new ObjectModelProperty instances before
                        // editing, so Cancel can restore them; the value objects themselves are
                        // shared, not copied.
                        _originalProperties[item] = item.ObjectModelProperties.ConvertAll(p => new PropertyStoreObject.ObjectModelProperty(p.Name, p.Value));
                        bool isExist = false;
                        foreach (PropertyStoreObject.ObjectModelProperty pObj in item.ObjectModelProperties)
                        {
                            if (pObj.Name == propName)
                            {
                                pObj.Value = propValue;
                                isExist = true;
                            }
                        }
                        if (isExist == false)
                        {
                            item.ObjectModelProperties.Add(new PropertyStoreObject.ObjectModelProperty(propName, propValue));
                        }
                        // Moving the entry to _changedObjects means later reads and sets find it
                        // there until Save or Cancel; breaking right away avoids enumerating the
                        // changed list again.
                        _objects.Remove(item);
                        _changedObjects.Add(item);
                        isSet = true;

                        break;
                    }
                }
            }
            // at last, not known
            if (isSet == false)
            {
                // First value for an unknown entity: a pending entry keyed by the instance,
                // holding the type name and the id read now; it reaches _objects only through
                // Save.
                newObj = new PropertyStoreObject();
                newObj.ObjectType = obj.GetType().ToString();
                newObj.Id = id;
                newObj.ObjectModelProperties.Add(new PropertyStoreObject.ObjectModelProperty(propName, propValue));
                _newObjects.Add(obj, newObj);
            }
            // SetDirty is only ever called with true here, so setting a value never clears an
            // entity's dirty state.
            if (isDirty)
            {
                (obj as EditableObjectBase).SetDirty(isDirty);
            }
        }

        /// <summary>
        /// Searches the pending entry by instance, then committed entries, then changed entries by
        /// type and id, returning the first value with that name; null comes back both for a stored
        /// null and for a missing value.
        /// </summary>
        internal object GetProperty(object entity, string objectProperty)
        {
            object id;
            if (_newObjects.ContainsKey(entity))
            {
                foreach (PropertyStoreObject.ObjectModelProperty item in _newObjects[entity].ObjectModelProperties)
                {
                    if (item.Name == objectProperty)
                    {
                        return item.Value;
                    }
                }
            }
            // The id is read by reflection only when the pending entry had no value with this
            // name.
            id = GetEditableObjectId(entity);

            foreach (PropertyStoreObject item in _objects)
            {
                if (item.ObjectType == entity.GetType().ToString() && Object.Equals(item.Id, id))
                {
                    foreach (PropertyStoreObject.ObjectModelProperty mOb in item.ObjectModelProperties)
                    {
                        if (mOb.Name == objectProperty)
                        {
                            return mOb.Value;
                        }
                    }
                }
            }

            foreach (PropertyStoreObject item in _changedObjects)
            {
                if (item.ObjectType == entity.GetType().ToString() && Object.Equals(item.Id, id))
                {
                    foreach (PropertyStoreObject.ObjectModelProperty mOb in item.ObjectModelProperties)
                    {
                        if (mOb.Name == objectProperty)
                        {
                            return mOb.Value;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Write additional properties XML File
        /// </summary>
        public bool SaveToFile()
        {
            // Without a folder nothing is written and the call still reports success.
            if(String.IsNullOrEmpty(DataBasePath))
                return true;

            string xmlFile = DataBasePath + "\\" + xmlFileName;
            // Only _objects is serialized, so pending new entries and uncommitted changes never
            // reach the file.
            XmlSerializer ser = new XmlSerializer(typeof(List<PropertyStoreObject>));
            // The writer replaces any existing file with the full current list.
            StreamWriter sw = new StreamWriter(xmlFile);
            ser.Serialize(sw, _objects);
            sw.Close();
            return true;
        }

        /// <summary>
        /// Load additional properties XML File
        /// </summary>
        public bool LoadFromFile()
        {
            if (String.IsNullOrEmpty(DataBasePath))
                return true;

            string xmlFile = DataBasePath + "\\" + xmlFileName;
            // A missing file is first written from the current _objects, empty when called from
            // the constructor, so the read below has a file to open.
            if (!File.Exists(xmlFile))
            {
                SaveToFile();
            }
            XmlSerializer ser = new XmlSerializer(typeof(List<PropertyStoreObject>));
            try
            {
                using (StreamReader sr = new StreamReader(xmlFile))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are skipped and no resolver is set, so the reader does not fetch
                    // external entities or DTDs while parsing.
                    settings.DtdProcessing = DtdProcessing.Ignore;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(sr, settings))
                    {
                        // Replaces _objects wholesale; pending new and changed entries are kept
                        // and may then share a type and id with loaded entries.
                        _objects = (List<PropertyStoreObject>)ser.Deserialize(reader);
                    }
                    sr.Close();
                }
            }
            catch (InvalidOperationException)
            {
                // XmlSerializer reports unreadable content as InvalidOperationException; the file
                // is then overwritten from the current _objects and the method still returns true.
                SaveToFile();
            }
            catch (IOException)
            {
                // I/O failures leave _objects as it was and report false.
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Get value of object Id property
        /// </summary>
        private object GetEditableObjectId(object entity)
        {
            // Two-step reflection: the entity's PropertyStoreIdPropertyName property names the
            // property that holds its id, whose value is returned; if it yields "CustomerId", the
            // value of CustomerId is the id. Null results when either property is missing or the
            // name is empty.
            string idPropertyName = string.Empty;
            object id = null;

            PropertyInfo propInfo = entity.GetType().GetProperty("PropertyStoreIdPropertyName");
            if (propInfo != null)
            {
                idPropertyName = propInfo.GetValue(entity, null).ToString();
                if (!string.IsNullOrEmpty(idPropertyName))
                {
                    propInfo = entity.GetType().GetProperty(idPropertyName);
                    if (propInfo != null)
                    {
                        id = propInfo.GetValue(entity, null);
                    }
                }
            }
            return id;
        }

        public bool HasPropertyStoreAttribute(PropertyInfo property)
        {
            // Passing true also finds the attribute on inherited members; the exact-type check
            // then rejects subclasses of PropertyStoreAttribute, which GetCustomAttributes would
            // otherwise return.
            foreach (object attr in property.GetCustomAttributes(typeof(PropertyStoreAttribute), true))
            {
                if (attr.GetType().Equals(typeof(PropertyStoreAttribute)))
                {
                    return true;
                }
            }
            return false;
        }

        public T GetPropertyGeneric<T>(object entity, string propertyName)
        {
            object value = GetProperty(entity, propertyName);
            // A missing or stored null gives default(T), such as 0 for int; otherwise the value is
            // cast directly, so its runtime type must fit T.
            if (value == null)
                return default(T);

            return (T)value;
        }

        public void SetPropertyGeneric<T>(object entity, string propertyName, T value)
        {
            // Value types are boxed into object here and stored through the same path as
            // SetProperty.
            SetProperty(entity, propertyName, value);
        }

        /// <summary>
        /// Store data of a PropertyStoreObject
        /// </summary>
        public class PropertyStoreObject
        {
            #region Private Members

            /// <summary>
            /// PropertyStoreObject Type
            /// </summary>
            private string _type;
            /// <summary>
            /// Id to identify the assigned objecttype
            /// </summary>
            private object _id;
            /// <summary>
            /// Store additional Properties
            /// </summary>
            private List<ObjectModelProperty> _objectModelProperties;

            #endregion

            #region Public Properties

            /// <summary>
            /// PropertyStoreObject Type
            /// </summary>
            public string ObjectType
            {
                // Holds the entity's full type name from GetType().ToString(), which every lookup
                // compares against.
                get { return _type; }
                set { _type = value; }
            }

            /// <summary>
            /// Id to identify the assigned objecttype
            /// </summary>
            public object Id
            {
                // Typed object so any id type can be stored; matching uses Object.Equals, so boxed
                // ids compare by value.
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Store additional Properties
            /// </summary>
            public List<ObjectModelProperty> ObjectModelProperties
            {
                get { return _objectModelProperties; }
                set { _objectModelProperties = value; }
            }

            #endregion

            #region Contructors

            /// <summary>
            /// Default Constructor
            /// </summary>
            public PropertyStoreObject()
            {
                // Id stays null until SetProperty or Save assigns it, and the list exists at once
                // so values can be appended without a null check.
                _type = "";
                _objectModelProperties = new List<ObjectModelProperty>();
            }

            #endregion

            /// <summary>
            /// Stores properties and their values dynamically.
            /// Key = Name of property
            /// Value = Value of property (Store all types as object)
            /// </summary>
            public class ObjectModelProperty
            {
                #region Private Members

                /// <summary>
                /// Lookups compare names with ==, an exact, case-sensitive match.
                /// </summary>
                private string _name;
                private object _value;

                #endregion

                #region Public Properties

                public string Name
                {
                    get { return _name; }
                    set { _name = value; }
                }

                public object Value
                {
                    get { return _value; }
                    set { _value = value; }
                }

                #endregion

                #region Constructors

                /// <summary>
                /// Default constructor
                /// </summary>
                public ObjectModelProperty()
                {
                    // XmlSerializer needs a public parameterless constructor to rebuild these
                    // pairs when the file is loaded.
                    _name = string.Empty;
                    _value = null;
                }

                /// <summary>
                /// Constructor with parameters
                /// </summary>
                public ObjectModelProperty(string name, object value)
                {
                    _name = name;
                    _value = value;
                }

                #endregion
            }
        }
    }
}
