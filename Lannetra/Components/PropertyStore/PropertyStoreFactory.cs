/*
 * Keeps a process-wide registry of property stores keyed by name, holding at most one store per
 * name. Every access happens under a lock on the dictionary. CreateInstance returns null for an
 * empty name, for a name already in use, or when the store's constructor throws ArgumentException;
 * GetInstance throws for an empty name instead. Closing removes the entry and then disposes the
 * store, whose own disposal calls back into CloseInstance and finds nothing left to do.
 */
using System;
using System.Collections.Generic;

namespace Lannetra.Components.PropertyStore
{
    public static class PropertyStoreFactory
    {
        /// <summary>
        /// A plain Dictionary is not thread-safe, so every access below is wrapped in lock
        /// (Instances).
        /// </summary>
        internal static readonly Dictionary<string, PropertyStore> Instances = new Dictionary<string, PropertyStore>();

        public static IPropertyStore CreateInstance(string name, string path)
        {
            lock (Instances)
            {
                if (!string.IsNullOrEmpty(name))
                {
                    PropertyStore store;
                    if (Instances.TryGetValue(name, out store))
                    {
                        return null;
                    }

                    try
                    {
                        store = new PropertyStore(name, path);
                        // The entry is added only after construction succeeds, so a failed
                        // constructor leaves no entry behind.
                        Instances.Add(name, store);
                        return store;
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                return null;
            }
        }

        public static void CloseInstance(string name)
        {
            lock (Instances)
            {
                PropertyStore store;
                if (Instances.TryGetValue(name, out store))
                {
                    // Removing before disposing matters: the store's Dispose calls CloseInstance
                    // again on the same thread, re-enters this lock, and finds no entry to act on.
                    Instances.Remove(name);
                    store.Dispose();
                }
            }
        }

        public static IPropertyStore GetInstance(string name)
        {
            lock (Instances)
            {
                if (!string.IsNullOrEmpty(name))
                {
                    PropertyStore store;
                    return Instances.TryGetValue(name, out store) ? store : null;
                }
                // Unlike CreateInstance, a null or empty name here throws rather than returning
                // null.
                throw new ArgumentException("name in null!");
            }
        }
    }
}
