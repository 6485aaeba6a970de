// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Tallatix.ApplicationFrame.CompositeUI.Collections
{
    /// <summary>
    /// A view on the objects of a work item (all items, its work items, smart parts or workspaces). Objects added
    /// here are built up in the work item; lookups by id may go on to the parent work items.
    /// </summary>
    public class ManagedObjectCollection<TItem> : IEnumerable<KeyValuePair<string, TItem>>
    {
        private readonly WorkItem _workItem;
        private readonly Func<object, bool> _filter;
        private readonly bool _searchParents;

        internal ManagedObjectCollection(WorkItem workItem, Func<object, bool> filter, bool searchParents)
        {
            _workItem = workItem;
            _filter = filter;
            _searchParents = searchParents;
        }

        public int Count { get { return Pairs().Count(); } }

        public TItem this[string id] { get { return Get(id); } }

        public TTypeToBuild AddNew<TTypeToBuild>() where TTypeToBuild : TItem
        {
            return (TTypeToBuild)_workItem.AddNew(typeof(TTypeToBuild), null);
        }

        public TTypeToBuild AddNew<TTypeToBuild>(string id) where TTypeToBuild : TItem
        {
            return (TTypeToBuild)_workItem.AddNew(typeof(TTypeToBuild), id);
        }

        public TItem AddNew(Type typeToBuild, string id)
        {
            return (TItem)_workItem.AddNew(typeToBuild, id);
        }

        public void Add(TItem item)
        {
            _workItem.Add(item, null);
        }

        public void Add(TItem item, string id)
        {
            _workItem.Add(item, id);
        }

        public TItem Get(string id)
        {
            object item;
            for (WorkItem workItem = _workItem; workItem != null; workItem = _searchParents ? workItem.Parent : null)
            {
                if (workItem.Objects.TryGetValue(id, out item) && _filter(item))
                {
                    return (TItem)item;
                }
            }
            return default(TItem);
        }

        public TSearch Get<TSearch>(string id) where TSearch : TItem
        {
            return (TSearch)Get(id);
        }

        public bool Contains(string id)
        {
            return Get(id) != null;
        }

        public bool ContainsObject(TItem item)
        {
            return Pairs().Any(pair => ReferenceEquals(pair.Value, item));
        }

        public ICollection<TSearch> FindByType<TSearch>()
        {
            return Pairs().Select(pair => pair.Value).OfType<TSearch>().ToList();
        }

        public void Remove(TItem item)
        {
            _workItem.Remove(item);
        }

        public IEnumerator<KeyValuePair<string, TItem>> GetEnumerator()
        {
            return Pairs().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IEnumerable<KeyValuePair<string, TItem>> Pairs()
        {
            return _workItem.Objects.Where(pair => _filter(pair.Value))
                .Select(pair => new KeyValuePair<string, TItem>(pair.Key, (TItem)pair.Value)).ToList();
        }
    }
}
