/*
 * An in-memory business object that keeps its values in the inherited PropertyMap and is persisted
 * to XML by reflection instead of being saved. GetProperty and SetProperty read and write
 * PropertyMap entries. Only a real change to a value marks the object dirty, resets validation and
 * raises change notification. SerializeToXml creates a root element named after the runtime type
 * and passes it to AddPropertiesToNode, which recurses into nested objects and collections.
 * GetPropertiesFromNode reverses this by matching child elements to property names. Both sides
 * derive item element names from property names with the same rule, so the two must be changed
 * together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.ComponentModel;
using System.Reflection;


namespace Tallatix.BusinessComponents.Core.Objects
{
	[System.Runtime.Serialization.DataContract()]
	public class MemoryObjectBase : EditableObjectBase
	{
        public MemoryObjectBase()
            : base(null,null)
        {
        }

        /// <summary>
        /// create a XmlDocument with all members of the object
        /// </summary>
        /// <returns></returns>
        public virtual XmlDocument SerializeToXml()
        {
            XmlDocument xmlDoc = new XmlDocument();

            // The root element is named after the full type name, e.g.
            // "<Tallatix.BusinessComponents.Core.Objects.Foo/>", so a type name that is not a
            // valid XML name makes LoadXml throw.
            string xmlString = "<" + this.GetType().ToString() + "/>";
            xmlDoc.LoadXml(xmlString);

            MemoryObjectBase.AddPropertiesToNode(xmlDoc.DocumentElement, this);
            return xmlDoc;
        }

        /// <summary>
        /// fill a MemoryObject from  a serialized xml doc
        /// </summary>
        /// <param name="doc"></param>
        public virtual void DeserializeFromXml(XmlDocument doc)
        {
            if (doc == null)
                throw new ArgumentNullException("doc");

            // Fills this existing instance; properties with no matching element keep their current
            // values.
            MemoryObjectBase.GetPropertiesFromNode(doc.DocumentElement, this);
        }

        public override void Save()
        {
            // Save always throws, so a MemoryObject can only be persisted through SerializeToXml.
            throw new MethodAccessException("Save may not be called on a MemoryObject");        
        }

        protected T GetProperty<T>(string propertyName)
        {
            BusinessObjectBase.PropertyItem value;
            // A missing entry yields String.Empty for strings and default(T) otherwise, so an
            // unset string property never reads as null; a stored value of another type makes the
            // cast throw.
            if (PropertyMap.TryGetValue(propertyName, out value))
            {
                return (T)value.Value;
            }
            if (typeof(T) == typeof(string))
            {
                return (T)(object)String.Empty;
            }
            return default(T);
        }

        protected bool SetProperty<T>(string propertyName, T value)
        {
            T oldValue;
            // lookup the property
            BusinessObjectBase.PropertyItem property = null;
            if (PropertyMap.TryGetValue(propertyName, out property))
            {
                oldValue = (T)property.Value;
            }
            else
            {
                oldValue = default(T);
            }
            // test for change
            if (!EqualityComparer<T>.Default.Equals(oldValue, value))
            {
                SetDirty(true);
                // A new entry records default(T) as its LastValue and starts with no confirmed
                // values.
                if (property == null)
                {
                    // no property until now
                    property = new BusinessObjectBase.PropertyItem();
                    // setup oldvalue
                    property.LastValue = oldValue;
                    // intial
                    property.ConfirmedValue = null;

                    property.LastConfirmedValue = null;

                    PropertyMap[propertyName] = property;
                }
                // For an existing entry only Value is replaced; LastValue is left as it was.
                property.Value = value;                
                // A change makes any earlier validation result stale, so the status is reset
                // before listeners are notified.
                ValidationStatus = ValidationStatus.Unknown;
                DoPropertyChanged(propertyName);
				return true;
            }
			return false;
        }

        public static void AddPropertiesToNode(XmlNode node, MemoryObjectBase source)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            if (source == null)
                throw new ArgumentNullException("source");

            // DeclaredOnly limits the walk to public instance properties declared on the concrete
            // type, so properties inherited from base classes are not written.
            foreach (PropertyInfo propInfo in source.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance))
            {
                object value = propInfo.GetValue(source, null);
                // A null string is written as an empty element and reads back as an empty string;
                // other null values get no element at all.
                if (propInfo.PropertyType == typeof(string) && value == null)
                    value = "";
                if (value != null)
                {
                    // node element 
                    XmlNode subNode = node.AppendChild(node.OwnerDocument.CreateElement(propInfo.Name));
                    if (value is MemoryObjectBase)
                    {
                        AddPropertiesToNode(subNode, ((MemoryObjectBase)value));
                    }
                    else if (value is IBusinessCollection)
                    {
                        IBusinessCollection list = (IBusinessCollection)value;
                        string itemName;
                        // The item element name is the text before "List" or, failing that, before
                        // "Collection"; OrderList and OrderCollection both give Order items, while
                        // Lines gives LinesItem. Each item is cast to MemoryObjectBase, so items
                        // of any other type make this throw.
                        int collectionIndex = propInfo.Name.IndexOf("List");
                        if (collectionIndex < 0)
                            collectionIndex = propInfo.Name.IndexOf("Collection");
                        if (collectionIndex < 0)
                        {
                            itemName = propInfo.Name + "Item";
                        }
                        else
                        {
                            itemName = propInfo.Name.Substring(0, collectionIndex);
                        }
                        for (int index = 0; index < list.Count; index++)
                        {
                            AddPropertiesToNode(subNode.AppendChild(subNode.OwnerDocument.CreateElement(itemName)), ((MemoryObjectBase)list[index]));

                        }
                    }
                    else if (value is Array)
                    {
                        Array arr = (Array)value;
                        string itemName;
                        // Arrays only look for "List", so an array property named PhoneCollection
                        // gets PhoneCollectionItem elements; each element holds item.ToString().
                        int listIndex = propInfo.Name.IndexOf("List");
                        if (listIndex < 0)
                        {
                            itemName = propInfo.Name + "Item";
                        }
                        else
                        {
                            itemName = propInfo.Name.Substring(0, listIndex);
                        }

                        for (int index = 0; index < arr.Length; index++)
                        {
                            XmlNode itemNode = subNode.AppendChild(subNode.OwnerDocument.CreateElement(itemName)); ;
                            object item = arr.GetValue(index);
                            itemNode.InnerText = item.ToString();

                        }
                    }
                    else if (!propInfo.CanWrite)
                    {
                        // readonly properties are unessential and will be removed if not multivalued
                        node.RemoveChild(subNode);
                    }
                    else
                    {
                        // A simple value is kept only when the property has a public setter;
                        // otherwise the element already appended is removed again.
                        MethodInfo setter = propInfo.GetSetMethod();
                        if (setter == null || !setter.IsPublic)
                        {
                            node.RemoveChild(subNode);
                        }
                        else
                        {
                            // ToString uses the current culture for numbers and dates and writes
                            // enum member names, which is the form the reading side parses back.
                            subNode.InnerText = value.ToString();
                        }
                    }
                }

            }
        }

        public static void GetPropertiesFromNode(XmlNode node, MemoryObjectBase target)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            if (target == null)
                throw new ArgumentNullException("target");
            // The same DeclaredOnly filter is used as when writing; each property is matched to a
            // direct child element with its name, and properties without one are skipped.
            foreach (PropertyInfo propInfo in target.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = propInfo.PropertyType;
                // is there an XML Element
                XmlNode subNode = node.SelectSingleNode(propInfo.Name);
                if (subNode != null)
                {
                    if  (type.IsArray)
                    {
                        Type elementType =type.GetElementType();
                        string itemName;
                        // Same naming rule as the array branch of AddPropertiesToNode.
                        int listIndex = propInfo.Name.IndexOf("List");
                        if (listIndex < 0)
                        {
                            itemName = propInfo.Name + "Item";
                        }
                        else
                        {
                            itemName = propInfo.Name.Substring(0, listIndex);
                        }
                        
                        XmlNodeList itemNodes = subNode.SelectNodes(itemName);
                        int itemCount = itemNodes.Count;
                        // The first constructor of a single-dimension array type takes the length,
                        // so this creates an array with one slot per item element.
                        Array arr = (Array)type.GetConstructors()[0].Invoke(new object[]{itemCount});
                        for (int index = 0; index < itemNodes.Count; index++)
                        {
                            // Values are parsed with the current culture, as they were written, so numbers
                            // or dates written under one culture may fail to parse under another.
                            object item = Convert.ChangeType(itemNodes[index].InnerText, elementType, System.Globalization.CultureInfo.CurrentCulture);
                            arr.SetValue(item, index);
                        }
                        propInfo.SetValue(target, arr, null);
                    }
                    else
                    {
                        // Nested objects and collections are filled in place, so these branches
                        // apply only when the property already holds an instance.
                        object subTarget = propInfo.GetValue(target, null);
                        if (type == typeof(string) && subTarget == null)
                            subTarget = "";
                        if (subTarget is MemoryObjectBase)
                        {
                            GetPropertiesFromNode(subNode, (MemoryObjectBase)subTarget);
                        }
                        else if (subTarget is IBusinessCollection)
                        {
                            IBusinessCollection collection = (IBusinessCollection)subTarget;
                            // Existing items are cleared first; then one item per element is
                            // created through AddNew and filled recursively.
                            collection.Clear();
                            string itemName;
                            int collectionIndex = propInfo.Name.IndexOf("List");
                            if (collectionIndex < 0)
                                collectionIndex = propInfo.Name.IndexOf("Collection");
                            if (collectionIndex < 0)
                            {
                                itemName = propInfo.Name + "Item";
                            }
                            else
                            {
                                itemName = propInfo.Name.Substring(0, collectionIndex);
                            }
                            XmlNodeList itemNodes = subNode.SelectNodes(itemName);
                            for (int index = 0; index < itemNodes.Count; index++)
                            {
                                MemoryObjectBase item = (MemoryObjectBase)collection.AddNew();
                                GetPropertiesFromNode(itemNodes[index], item);
                            }

                        }
                        else if (subTarget is Enum)
                        {
                            // Parsed by name, case-sensitively, which matches the enum ToString
                            // output written during serialization.
                            object enumVal = Enum.Parse(subTarget.GetType(), subNode.InnerText, false);
                            propInfo.SetValue(target, enumVal, null);
                        }
                        else if (type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                        {
                            // nullable
                            NullableConverter converter = new NullableConverter(type);
                            // The text is first converted to the underlying type, so for an int?
                            // the text "42" becomes the int 42, and that value is then converted
                            // to the nullable type.
                            Type actualType = converter.UnderlyingType;
                            object actualValue = actualType.IsEnum
                                ? Enum.Parse(actualType, subNode.InnerText, false)
                                : Convert.ChangeType(subNode.InnerText, actualType, System.Globalization.CultureInfo.CurrentCulture);
                            object nullable = TypeDescriptor.GetConverter(type).ConvertFrom(actualValue);
                            propInfo.SetValue(target, nullable, null);
                        }
                        else
                        {
                            // Plain values go through Convert.ChangeType, so the property type
                            // must be convertible from a string in this way, as string, int,
                            // decimal or DateTime are.
                            propInfo.SetValue(target, Convert.ChangeType(subNode.InnerText, type, System.Globalization.CultureInfo.CurrentCulture), null);
                        }
                    }
                }
            }
        }        
    }
}
