using System.Collections;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Class PropertyDefCollection.
    /// </summary>
    public class PropertyDefCollection : IList<IGenericPropertyDef>, IGenericPropertyDefCollection
    {
        /// <summary>
        /// Keeps insertion order; _mapList indexes the same items by Name and must be updated on
        /// every add, insert, set and remove.
        /// </summary>
        private List<IGenericPropertyDef> _innerList;
        /// <summary>
        /// Several definitions can share one Name, so each key holds a list. A list that has become
        /// empty is kept rather than removed.
        /// </summary>
        private Dictionary<string, List < IGenericPropertyDef >> _mapList;

        #region IList implementation

        /// <summary>Creates new PropertyDefCollection.</summary>
        public PropertyDefCollection()
        {
            _innerList = new List<IGenericPropertyDef>();
            _mapList = new Dictionary<string, List<IGenericPropertyDef>>();
        }

        /// <summary>Returns index of property definition.</summary>
        /// <param name="item">Property definition.</param>
        /// <returns>Index.</returns>
        public int IndexOf(IGenericPropertyDef item)
        {
            return _innerList.IndexOf(item);
        }

        /// <summary>Inserts property definition.</summary>
        /// <param name="index">Index.</param>
        /// <param name="item">Property definition.</param>
        public void Insert(int index, IGenericPropertyDef item)
        {
            _innerList.Insert(index, item);
            // Every mutating method assumes item is not null and reads item.Name right away.
            if (!_mapList.ContainsKey(item.Name))
            {
                _mapList.Add(item.Name, new List<IGenericPropertyDef>());
            }
            _mapList[item.Name].Add(item);
        }

        /// <summary>Remove property definition by index.</summary>
        /// <param name="index">Index.</param>
        public void RemoveAt(int index)
        {
            // Both lookups run before RemoveAt, because the index points to a different item
            // afterwards.
            _mapList[_innerList[index].Name].Remove(_innerList[index]);
            _innerList.RemoveAt(index);
        }

        /// <summary>Return property definition at specific location.</summary>
        /// <param name="index">Index.</param>
        /// <returns>Property definition.</returns>
        public IGenericPropertyDef this[int index]
        {
            get
            {
                return _innerList[index];
            }
            set
            {
                IGenericPropertyDef oldItem = _innerList[index];
                // The null and key checks let a slot that was stored as null be replaced without
                // throwing.
                if (oldItem != null && _mapList.ContainsKey(oldItem.Name))
                {
                    _mapList[oldItem.Name].Remove(oldItem);
                }
                _innerList[index] = value;
                // The new value must not be null; its name is read here.
                if (!_mapList.ContainsKey(value.Name))
                {
                    _mapList.Add(value.Name, new List<IGenericPropertyDef>());
                }
                _mapList[value.Name].Add(value);
            }
        }

        /// <summary>Adds new property definition.</summary>
        /// <param name="item">Property defintion.</param>
        public void Add(IGenericPropertyDef item)
        {
            _innerList.Add(item);
            if (!_mapList.ContainsKey(item.Name))
            {
                _mapList.Add(item.Name, new List<IGenericPropertyDef>());
            }
            _mapList[item.Name].Add(item);
        }

        /// <summary>Removes all property definition.</summary>
        public void Clear()
        {
            _innerList.Clear();
            _mapList.Clear();
        }

        /// <summary>Returns true if PD collection contains PD.</summary>
        /// <param name="item">Property definition.</param>
        /// <returns>True or false.</returns>
        public bool Contains(IGenericPropertyDef item)
        {
            return _innerList.Contains(item);
        }

        /// <summary>Copys inner list contents to array.</summary>
        /// <param name="array">Array.</param>
        /// <param name="arrayIndex">Array index.</param>
        public void CopyTo(IGenericPropertyDef[] array, int arrayIndex)
        {
            _innerList.CopyTo(array, arrayIndex);
        }

        /// <summary>Returns number of items.</summary>
        public int Count
        {
            get { return _innerList.Count; }
        }

        /// <summary>Returns read only.</summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>Removes property definition.</summary>
        /// <param name="item">Property definition.</param>
        /// <returns>True or false.</returns>
        public bool Remove(IGenericPropertyDef item)
        {
            bool removed = _innerList.Remove(item);
            // The name index is updated only if the item was really in the list.
            if (removed && _mapList.ContainsKey(item.Name))
            {
                _mapList[item.Name].Remove(item);
            }
            return removed;
        }

        /// <summary>Returns enumerator.</summary>
        /// <returns>Enumerator.</returns>
        public IEnumerator<IGenericPropertyDef> GetEnumerator()
        {
            return _innerList.GetEnumerator();
        }

        /// <summary>Returns enumerator.</summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _innerList.GetEnumerator();
        }

        /// <summary>Returns property definition list by name.</summary>
        /// <param name="Name">Property definition name.</param>
        /// <returns>Property definition.</returns>
        public IList<IGenericPropertyDef> this[string Name]
        {
            get 
            {
                if (_mapList.ContainsKey(Name))
                {
                    return _mapList[Name];
                }
                return null;
            }
        }

        #endregion
    }
}
