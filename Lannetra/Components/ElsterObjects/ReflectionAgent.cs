using System.ComponentModel.DataAnnotations;
using System.Linq;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Reflexion based agent
    /// </summary>
    public static class ReflectionAgent
    {
        /// <summary>
        /// Iterate through all properties of an value data type (recursive)
        /// </summary>
        /// <typeparam name="T">IIerate Action</typeparam>
        /// <param name="value">Value data type that should be iterated</param>
        public static void Iterate<T>(object value) where T : class
        {
            // Validate if parameters set is valid
            if (value == null || (!typeof(T).GetInterfaces().Contains(typeof(IIterateAction))))
            {
                // This is a no-op for a null value or when T does not implement IIterateAction.
                return;
            }

            // Get the buddy class of value object. But only one exist!!!!
            var array = value.GetType().GetCustomAttributes(typeof(MetadataTypeAttribute), false);
            MetadataTypeAttribute metaDataType = null;
            if (array.Any())
            {
                // Only the first MetadataTypeAttribute is used. Without one, properties are still
                // walked, but no action runs.
                metaDataType = array[0] as MetadataTypeAttribute;
            }

            // Iterate through all properties
            var props = value.GetType().GetProperties();
            foreach (var pi in props)
            {
                // Recursive call
                if (!pi.PropertyType.IsValueType && pi.PropertyType != typeof(string))
                {
                    // Strings are excluded above even though they are IEnumerable. Other
                    // collections have each element walked, while other objects recurse directly
                    // and a null stops at the guard.
                    var isIList = pi.PropertyType.GetInterfaces().Contains(typeof (System.Collections.IEnumerable));
                    var innerValue = pi.GetValue(value, null);
                    if (isIList && innerValue != null)
                    {
                        var loEnumerator = ((System.Collections.IEnumerable)innerValue).GetEnumerator();
                        while (loEnumerator.MoveNext())
                        {
                            innerValue = loEnumerator.Current;
                            // Children are visited before the parent property's own action runs.
                            // No visited set is kept, so the object graph must be acyclic.
                            Iterate<T>(innerValue);
                        }
                    }
                    else
                    {
                        Iterate<T>(innerValue);
                    }
                }

                // Call iterate action for every attribute that implements the interface IIterateAction
                if (metaDataType != null)
                {
                    // Attributes are read from the buddy-class property of the same name, never
                    // from the property on value itself.
                    var ipi = metaDataType.MetadataClassType.GetProperty(pi.Name);
                    if (ipi != null)
                    {
                        var attributes = ipi.GetCustomAttributes(typeof(T), false);
                        // Only the first matching attribute executes, and it receives value as the
                        // owning object.
                        if (attributes.Any())
                        {
                            (attributes[0] as IIterateAction).Execute(pi, value);
                        }
                    }
                }
            }
        }
    }
}
