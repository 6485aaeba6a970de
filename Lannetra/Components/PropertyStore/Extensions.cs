/*
 * Maps a runtime type to a PropertyType member by the type's simple name, and raises
 * property-change events so that each subscriber is called on its own and an exception from one
 * cannot stop the rest.
 */
using System;
using Lannetra.Components.PropertyStore.COM;

namespace Lannetra.Components.PropertyStore
{
    internal static class Extensions
    {
        internal static PropertyType GetPropertyTypeFromType(this Type type)
        {
            PropertyType result;
            // Matching is by exact enum member name, so typeof(Int32) gives "Int32" and parses
            // only if PropertyType has a member spelled that way; any other name falls back to
            // None.
            return Enum.TryParse(type.Name, out result) ? result : PropertyType.None;
        }

        internal static void PropertyChanged(this EventHandler<PropertyChangeEventArgs> handler, object sender, PropertyChangeEventArgs args)
        {
            var h = handler;
            if (h != null)
            {
                // Calling each entry of the invocation list separately, inside its own try/catch,
                // lets later subscribers run even when an earlier one throws.
                foreach (EventHandler<PropertyChangeEventArgs> @delegate in h.GetInvocationList())
                {
                    try
                    {
                        @delegate(sender, args);
                    }
                    catch
                    {
                    }
                }
            }
        }

        internal static void PropertyChanged(this OnPropertyChanged handler, PropertyChangeEventArgs args)
        {
            var h = handler;
            if (h != null)
            {
                foreach (OnPropertyChanged @delegate in h.GetInvocationList())
                {
                    try
                    {
                        // The 'as' casts pass null to the callback, not an exception, when the
                        // store or property does not implement the COM interface.
                        var ps = args.PropertyStore as COM.IPropertyStore;
                        var p = args.Property as COM.IProperty;
                        @delegate(ps, p, args.EventType);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
