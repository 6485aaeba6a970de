/*
 * Wraps one property file as an object and hands every read, write and delete to PropertyCreator,
 * passing the FileInfo it holds together with a PropertyValue or a path. The same operations are
 * exposed twice, through IProperty and through the COM IProperty. Each COM member casts this to
 * IProperty so that it reaches the explicit IProperty implementation instead of repeating it.
 * Delete clears FileInfo and PropertyType, after which IsValid reports false while Name and
 * ToString keep working. Change notifications raised by PropertyChanged reach the handlers
 * attached through IProperty.PropertyChanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using Lannetra.Components.PropertyStore.COM;

namespace Lannetra.Components.PropertyStore
{
    /// <summary>
    /// A handle on one .ps file. It holds no value itself: every read and write goes through
    /// PropertyCreator with FileInfo.
    /// </summary>
    [DebuggerTypeProxy(typeof(PropertyDebugView))]
    public sealed class Property : IProperty, COM.IProperty
    {
        /// <summary>
        /// Internal, so instances are only created inside the assembly; the FileInfo constructor
        /// throws for a null or empty path, so no Property is built without one.
        /// </summary>
        internal Property(string path, Type type, string name)
        {
            FileInfo = new FileInfo(path);
            PropertyType = type;
            Name = name;
        }

        /// <summary>
        /// The private setters mean FileInfo and PropertyType change only in Delete, and Name stays
        /// fixed after construction.
        /// </summary>
        internal FileInfo FileInfo
        {
            get;
            private set;
        }

        internal Type PropertyType
        {
            get; 
            private set;
        }

        internal string Name
        {
            get; 
            private set;
        }

        /// <summary>
        /// False after Delete, since FileInfo is then null.
        /// </summary>
        internal bool IsValid()
        {
            // The null check comes first because && short-circuits, so a deleted handle returns
            // false instead of throwing when Exists is read.
            return FileInfo != null && FileInfo.Exists;
        }

        /// <summary>
        /// With delete false, the reference is only forgotten, as when the watcher saw the file
        /// vanish. With true, the file is removed first, and the fields stay intact if that fails.
        /// Afterwards FileInfo and PropertyType are null for all later calls.
        /// </summary>
        internal bool Delete(bool delete)
        {
            // With delete false, the short-circuit skips PropertyCreator.Delete entirely and the
            // file on disk is never touched.
            if (!delete || PropertyCreator.Delete(FileInfo))
            {
                FileInfo = null;
                PropertyType = null;
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Name is never cleared, so a deleted handle still prints its name.
            return Name;
        }

        /// <summary>
        /// Called from the store's consumer task; exceptions from handlers are swallowed.
        /// </summary>
        internal void PropertyChanged(PropertyChangeEventArgs args)
        {
            PropertyChangedInternal.PropertyChanged(this, args);
        }

        /// <summary>
        /// Being private, this event can be raised only by this class, and outside code can
        /// subscribe only through the IProperty event accessors below.
        /// </summary>
        private event EventHandler<PropertyChangeEventArgs> PropertyChangedInternal;

        #region --- IProperty implementation ---

        /// <summary>
        /// These explicit accessors forward to the private event, so handlers added through
        /// IProperty and the PropertyChanged method share one handler list.
        /// </summary>
        event EventHandler<PropertyChangeEventArgs> IProperty.PropertyChanged
        {
            add { PropertyChangedInternal += value; }
            remove { PropertyChangedInternal -= value; }
        }

        string IProperty.Name
        {
            get { return Name; }
        }

        Type IProperty.PropertyType
        {
            get { return PropertyType; }
        }

        bool IProperty.Valid
        {
            get { return IsValid(); }
        }

        bool IProperty.SetValue(string path, bool value)
        {
            // These overloads write without description or expiry.
            return PropertyCreator.SetValue(FileInfo, PropertyValue.Create(path, value, null, null));
        }

        bool IProperty.SetValue(string path, int value)
        {
            return PropertyCreator.SetValue(FileInfo, PropertyValue.Create(path, value, null, null));
        }

        bool IProperty.SetValue(string path, string value)
        {
            return PropertyCreator.SetValue(FileInfo, PropertyValue.Create(path, value, null, null));
        }

        bool IProperty.SetValue(string path, Version value)
        {
            return PropertyCreator.SetValue(FileInfo, PropertyValue.Create(path, value, null, null));
        }

        bool IProperty.SetValue(PropertyValue value)
        {
            return PropertyCreator.SetValue(FileInfo, value);
        }

        PropertyValue IProperty.GetValue()
        {
            // Passes null for the path and false for the aggregation flag; these two arguments are
            // the only difference among the four IProperty getters.
            return PropertyCreator.GetValue(FileInfo, null, false);
        }

        PropertyValue IProperty.GetValue(string xpath)
        {
            return PropertyCreator.GetValue(FileInfo, xpath, false);
        }

        PropertyValue IProperty.GetAggregatedValue()
        {
            // The getters differ from GetValue only in passing true as the aggregation flag to
            // PropertyCreator.GetValue.
            return PropertyCreator.GetValue(FileInfo, null, true);
        }

        PropertyValue IProperty.GetAggregatedValue(string path)
        {
            return PropertyCreator.GetValue(FileInfo, path, true);
        }

        bool IProperty.DeleteValue()
        {
            // A value is removed by writing a null string at the given path; a null path is passed
            // through as is.
            return PropertyCreator.SetValue(FileInfo, PropertyValue.Create(null, (string)null, null, null));
        }

        bool IProperty.DeleteValue(string path)
        {
            return PropertyCreator.SetValue(FileInfo, PropertyValue.Create(path, (string) null, null, null));
        }

        bool IProperty.Delete()
        {
            // Through either interface, a delete always removes the file, because the bool
            // argument that only drops the reference is available only to internal callers.
            return Delete(true);
        }

        #endregion

        #region --- COM I/F ---

        string COM.IProperty.Name
        {
            get { return Name; }
        }

        PropertyType COM.IProperty.Type
        {
            // After Delete, PropertyType is null and reading its Name throws.
            get { return PropertyType.GetPropertyTypeFromType(); }
        }

        bool COM.IProperty.Valid
        {
            get { return IsValid(); }
        }

        bool COM.IProperty.SetBooleanValue(bool value)
        {
            // A null path is passed, the same as the plain IProperty setters.
            return ((IProperty)this).SetValue(null, value);
        }

        bool COM.IProperty.SetBooleanValue2(string path, bool value, string description, int expiredInSeconds)
        {
            // Unlike the one-argument setters, the variants ending in 2 build the PropertyValue
            // themselves, so the description and expiry reach PropertyCreator; expiredInSeconds
            // becomes a TimeSpan through PropertyStore.TimeSpanFromSeconds.
            return ((IProperty)this).SetValue(PropertyValue.Create(path, value, description, PropertyStore.TimeSpanFromSeconds(expiredInSeconds)));
        }

        bool COM.IProperty.SetIntValue(int value)
        {
            return ((IProperty)this).SetValue(null, value);
        }

        bool COM.IProperty.SetIntValue2(string path, int value, string description, int expiredInSeconds)
        {
            return ((IProperty)this).SetValue(PropertyValue.Create(path, value, description, PropertyStore.TimeSpanFromSeconds(expiredInSeconds)));
        }

        bool COM.IProperty.SetStringValue(string value)
        {
            return ((IProperty)this).SetValue(null, value);
        }

        bool COM.IProperty.SetStringValue2(string path, string value, string description, int expiredInSeconds)
        {
            return ((IProperty)this).SetValue(PropertyValue.Create(path, value, description, PropertyStore.TimeSpanFromSeconds(expiredInSeconds)));
        }

        bool COM.IProperty.SetVersionValue(string value)
        {
            // The string is parsed before any write, so null or malformed text such as "1.x"
            // throws from the Version constructor and nothing is written; "1.2.3" becomes major 1,
            // minor 2, build 3.
            var version = new Version(value);
            return ((IProperty)this).SetValue(null, version);
        }

        bool COM.IProperty.SetVersionValue2(string path, string value, string description, int expiredInSeconds)
        {
            // As in SetVersionValue, a parse failure here throws before PropertyValue.Create or
            // any write is reached.
            var version = new Version(value);
            return ((IProperty)this).SetValue(PropertyValue.Create(path, version, description, PropertyStore.TimeSpanFromSeconds(expiredInSeconds)));
        }

        /// <summary>
        /// The COM getters hand back the result of the matching IProperty getter, typed as
        /// COM.IPropertyValue.
        /// </summary>
        COM.IPropertyValue COM.IProperty.GetValue()
        {
            return ((IProperty)this).GetValue();
        }

        COM.IPropertyValue COM.IProperty.GetValue2(string path)
        {
            return ((IProperty)this).GetValue(path);
        }

        COM.IPropertyValue COM.IProperty.GetAggregatedValue()
        {
            return ((IProperty)this).GetAggregatedValue();
        }

        COM.IPropertyValue COM.IProperty.GetAggregatedValue2(string path)
        {
            return ((IProperty)this).GetAggregatedValue(path);
        }

        bool COM.IProperty.DeleteValue()
        {
            return ((IProperty)this).DeleteValue();
        }

        /// <summary>
        /// Forwards to IProperty.DeleteValue(string), which writes a null string value at the given
        /// path.
        /// </summary>
        bool COM.IProperty.DeleteValue2(string path)
        {
            return ((IProperty)this).DeleteValue(path);
        }

        /// <summary>
        /// Ends in Delete(true), the same as IProperty.Delete, so the handle is cleared only when
        /// the file is actually removed.
        /// </summary>
        bool COM.IProperty.Delete()
        {
            return ((IProperty)this).Delete();
        }

        #endregion
    }
}
