// Stand-in for the DevExpress XPO session (DevExpress.Xpo) that the report service's document store uses: objects kept
// by type and by their Id property in the process's memory, shared by all sessions (no database is here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Xpo
{
    public class Session
    {
        static readonly Dictionary<Type, Dictionary<object, object>> store = new Dictionary<Type, Dictionary<object, object>>();

        static object KeyOf(object value) { return value.GetType().GetProperty("Id").GetValue(value, null); }

        static Dictionary<object, object> Table(Type type)
        {
            Dictionary<object, object> table;
            if(!store.TryGetValue(type, out table)) store[type] = table = new Dictionary<object, object>();
            return table;
        }

        public void Save(object value) { lock(store) Table(value.GetType())[KeyOf(value)] = value; }

        public T GetObjectByKey<T>(object key)
        {
            lock(store) { object value; return Table(typeof(T)).TryGetValue(key, out value) ? (T)value : default(T); }
        }

        public IEnumerable<T> Query<T>() { lock(store) return Table(typeof(T)).Values.Cast<T>().ToList(); }

        public void Delete(object value)
        {
            if(value is ICollection) { foreach(object item in (ICollection)value) Delete(item); return; }
            lock(store) Table(value.GetType()).Remove(KeyOf(value));
        }

        /// <summary>Changes are kept at once; there is nothing left to commit.</summary>
        public void CommitTransaction() { }
    }
}
