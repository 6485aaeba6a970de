/*
 * Keeps a lazily created map from string keys to ChildAttributes and hands out one shared instance
 * per key, so flags set on it persist for later lookups.
 */
using System;
using System.Collections.Generic;

using System.CodeDom;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Holds the <see cref="ChildAttributes"/> for the children of a type, by key.
    /// </summary>
    internal class ChildAttributeManager
    {
        private Dictionary<String, ChildAttributes> _childList;

        /// <summary>
        /// The dictionary is created on first access, so code going through this property never
        /// sees a null map.
        /// </summary>
        internal Dictionary<String, ChildAttributes> ChildList
        {
            get
            {
                if (_childList == null)
                {
                    _childList = new Dictionary<string, ChildAttributes>();
                }

                return _childList;
            }
        }

        /// <summary>
        /// For an unknown key, a new ChildAttributes with all flags false is stored and then
        /// returned; for a known key, the stored instance is returned.
        /// </summary>
        public ChildAttributes ChildAttributes(string key)
        {
            ChildAttributes attributes;

            if (!ChildList.ContainsKey(key))
            {
                attributes = new ChildAttributes();
                ChildList.Add(key, attributes);
            }
            else
            {
                attributes = ChildList[key];
            }

            return attributes;
        }
    }
}
