#region Using Directives

using System.Collections;
using System.Collections.Generic;

#endregion

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{    
    // business rule: 
    // der defaultsortierung nach ist ein 'pos' parameter notwendig
    // sortierung von 0 anfangend wird automatisch beim einfügen vorgenommen
    // beispiel: der pos parameter kann also -10 bis 15 betragen
    //           sortierung ist immer von 0 - x
    internal class SortedList
	{
        /// <summary>
        /// Keys are the positions and are kept in ascending order. An index is the rank of a
        /// position: the positions -10, 3 and 15 have the indexes 0, 1 and 2.
        /// </summary>
        private SortedDictionary<int, object> _dict;

        public SortedList()
		{
            _dict = new SortedDictionary<int, object>();
        }

        public void Add(int pos, object obj)
        {
           // Adding a position that is already used throws ArgumentException.
           _dict.Add(pos, obj);
        }

        public int IndexOf(object obj)
        {
            int index = -1;

            foreach (KeyValuePair<int, object> kvp in _dict)
            {
                index++; // da count sonst um 1 zu hoch liegt

                // Values are compared by reference.
                if (kvp.Value == obj)
                {
                    return index;
                }
            }

            return -1;
        }

        public bool Contains(object obj)
        {
            return _dict.ContainsValue(obj);
        }
       
        public void Remove(object obj)
        {
            foreach (KeyValuePair<int, object> kvp in _dict)
            {
                if (kvp.Value == obj)
                {
                    KeyValuePair<int, object> del = kvp;
                    _dict.Remove(del.Key);
                    // The loop must stop right after Remove, because changing the dictionary
                    // invalidates the running enumerator.
                    break;
                }
            }
        }

        /// <summary>
        /// This is a linear walk. It returns null for a negative index or one at or beyond Count.
        /// </summary>
        public object Get(int index)
        {
            int actIndex = -1;

            foreach (KeyValuePair<int, object> kvp in _dict)
            {
                actIndex++;

                if (index == actIndex)
                {
                    return kvp.Value;
                }
            }

            return null;
        }
        
        public int Count
        {
            get
            {
                return _dict.Count;
            }
        }
    }
}
