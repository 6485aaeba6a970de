/*
 * Returns the default of a value type as a boxed object, such as 0 for int. It returns null for
 * reference types, null and void, and DummyValueAttribute compares property values against this
 * result.
 */
using System;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Beinhaltet Extension Methoden für Verwendung in Assemblies
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Ermittelt den vordefinierten Wert eines Typen (value type)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object GetDefault(this Type type)
        {
            if (type == null || !type.IsValueType || type == typeof(void))
            {
                return null;
            }

            // Open generic types cannot be instantiated, so they are rejected.
            if (type.ContainsGenericParameters)
            {
                throw new ArgumentException(
                    "Für einen Type mit generischen Parameter kann keine Default-Wert ermittelt werden!");
            }

            object result;
            // Non-primitive types whose IsNotPublic is true are refused. Primitives and other
            // types go through Activator.CreateInstance, which yields the type's default.
            if (type.IsPrimitive || !type.IsNotPublic)
            {
                try
                {
                    result = Activator.CreateInstance(type);
                }
                catch (Exception)
                {
                    // Any creation failure surfaces as an ArgumentException without the original
                    // exception attached.
                    throw new ArgumentException("Fehler beim Erzeugen einer Instanz mit Default-Wert!");
                }
            }
            else
            {
                throw new ArgumentException("Für einen nicht öffentlichen Type kann kein Default-Wert erzeugt werden!");
            }

            return result;
        }
    }
}
