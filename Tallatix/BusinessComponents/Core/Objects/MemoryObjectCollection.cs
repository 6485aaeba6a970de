/*
 * A binding collection of memory objects. New items, whether created by AddNew or by writing past
 * the end through the indexer, are built with the parameterless constructor and marked new and
 * dirty. The indexer accepts indexes at or beyond Count: reading there returns a fresh item that
 * is not added, and writing pads the list with new items first. FindFirst, FindLast and Enumerate
 * scan the inner Items in order with a predicate.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Transactions;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public class MemoryObjectCollection<C> : BusinessBaseCollection<MemoryObjectCollection<C>, C>
        where C : MemoryObjectBase, new()
    {
        public MemoryObjectCollection(MemoryObjectBase parent):base()
        {
            this.Parent = parent;
        }

        public MemoryObjectCollection()
            : base()
        {
        }


        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // Setting NewObject here decides the item that AddNew inserts and returns.
            e.NewObject = new C();
            ((C)e.NewObject).SetNew(true);
            ((C)e.NewObject).SetDirty(true);
        }

        public new C this[int index]
        { 
            get 
            {
                // Reading past the end returns a new item that is not added to the collection; a
                // negative index goes to ElementAt, which throws.
                if (index < Count)
                    return this.ElementAt(index); 
                else
                {
                    C ret = new C();
                    ret.SetNew(true);
                    ret.SetDirty(true);
                    return ret;
                }
            }
            set 
            {
                if (index < Count)
                    base[index] = value;
                else
                {
                    // Writing at index 5 of a list with 3 items adds new items at 3 and 4, then
                    // appends value at 5; value is marked new and dirty as well.
                    for (int i = this.Count; i < index; i++)
                    {
                        C newItem = new C();
                        newItem.SetNew(true);
                        newItem.SetDirty(true);
                        this.Add(newItem);
                    }
                    value.SetNew(true);
                    value.SetDirty(true);
                    base.Add(value);
                }
            }
        }

        /// <summary>
        /// Returns default(C), which is null, when nothing matches.
        /// </summary>
        public C FindFirst(Predicate<C> predicate)
        {
            C result = default(C);
            foreach (C item in Items)
            {
                if (predicate(item))
                {
                    result = item;
                    break;
                }
            }
            return result;
        }

        public C FindLast(Predicate<C> predicate)
        {
            C result = default(C);
            for (int i = Count - 1; i >= 0; i--)
            {
                C item = Items[i];
                if (predicate(item))
                {
                    result = item;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a lazy IEnumerator rather than an IEnumerable, so the result cannot be used in
        /// foreach directly; the predicate runs only as MoveNext advances.
        /// </summary>
        public IEnumerator<C> Enumerate(Predicate<C> predicate)
        {
            foreach (C item in Items)
            {
                if (predicate(item))
                {
                    yield return item;
                }
            }
        }
    }
}
