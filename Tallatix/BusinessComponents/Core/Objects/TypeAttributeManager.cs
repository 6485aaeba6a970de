/*
 * Keeps a process-wide map from object type to its ChildAttributeManager and creates one on first
 * request, so all callers asking about the same type share the same child attributes.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Holds one <see cref="ChildAttributeManager"/> per object type.
    /// </summary>
    internal static class TypeAttributeManager
    {
        private static Dictionary<Type, ChildAttributeManager> _managers = new Dictionary<Type, ChildAttributeManager>();

        internal static ChildAttributeManager GetManager(Type objectType)
        {
            ChildAttributeManager manager = null;
            // The lookup and the insert run under a single lock on the map, so concurrent first
            // requests for a type create only one manager.
            lock (_managers)
            {
                if (_managers.ContainsKey(objectType))
                {
                    manager = _managers[objectType];
                }
                else
                {
                    manager = new ChildAttributeManager();
                    _managers.Add(objectType, manager);
                }
            }

            return manager;
        }

        public static bool ChildAttributesExistFor(Type objectType)
        {
            // Returns true once GetManager has been called for the type, even if its manager holds
            // no child attributes.
            return (_managers.ContainsKey(objectType));
        }
    }
}
