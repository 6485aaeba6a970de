/*
 * Marks a property with a fallback value that Execute writes into the owning object. By default it
 * writes only while the property is null, equal to its type's default, or a blank string.
 * ReflectionAgent.Iterate finds the attribute on the matching property of the metadata class and
 * passes the property and its owner to Execute.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DummyValueAttribute : Attribute, IIterateAction
    {
        public DummyValueAttribute(object dummyValue)
            : this(dummyValue, true)
        { }

        public DummyValueAttribute(object dummyValue, bool onlyIfNullOrDefault)
        {
            DummyValue = dummyValue;
            OnlyIfNullOrDefault = onlyIfNullOrDefault;
        }

        public object DummyValue { get; private set; }

        public bool OnlyIfNullOrDefault { get; private set; }

        public bool Execute(PropertyInfo pi, object value)
        {
            if (pi == null)
            {
                return false;
            }

            var ok = true;
            if (OnlyIfNullOrDefault)
            {
                ok = false;
                var actualValue = pi.GetValue(value, null);
                // GetDefault returns null for reference types, so for strings only the null test
                // matches here. An int holding 0 equals the boxed default 0 and is replaced.
                if (actualValue == null || actualValue.Equals(pi.PropertyType.GetDefault()))
                {
                    ok = true;
                }
                // Strings such as "  " also count as empty.
                if (!ok && pi.PropertyType == typeof(string) && String.IsNullOrWhiteSpace((string)actualValue))
                {
                    ok = true;
                }
            }

            if (ok)
            {
                // set property
                pi.SetValue(value, DummyValue, null);
            }

            // True means the property was handled, whether or not it was written; only a null
            // property yields false.
            return true;
        }
    }
}
