/*
 * Three attributes with no behaviour of their own. DisplayPropertyAttribute and
 * PropertyStoreAttribute are markers, and PropertyOrderAttribute stores an integer that code
 * reading the attribute can fetch through Order.
 */
using System;

namespace Tallatix.BusinessComponents.Core.Objects.PropertyAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DisplayPropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PropertyOrderAttribute : Attribute
    {
        private readonly int _order;

        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }

        public int Order
        {
            get { return _order; }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PropertyStoreAttribute : Attribute
    {
    }
}
