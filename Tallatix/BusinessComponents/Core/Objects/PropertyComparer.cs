using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Compares class properties for sorting
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        /// <summary>
        /// Only the descriptor's Name is used; the value is read by reflection from the runtime
        /// type of each item, not through the descriptor.
        /// </summary>
        private PropertyDescriptor _property;

        /// <summary>
        /// Sorting direction
        /// </summary>
        private ListSortDirection _direction;

        /// <summary>
        /// Create a new object that compares class properties for sorting
        /// </summary>
        /// <param name="property">The property to compare by</param>
        /// <param name="direction">Sort ascending or descending</param>
        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
        }

        #region IComparer<T> Members

        /// <summary>
        /// Compound comparer for class properties
        /// </summary>
        /// <returns>Returns 0 if x equals y, -1 if x &lt; y, +1 if x is greater than y</returns>
        public int Compare(T x, T y)
        {
            // A type with no public property of this name makes GetProperty return null, and this
            // read then throws.
            object xValue = GetPropertyValue(x, _property.Name);
            object yValue = GetPropertyValue(y, _property.Name);
            int result = 0;

            if (_direction == ListSortDirection.Ascending)
            {
                result = CompareAscending(xValue, yValue);
            }
            else
            {
                result = CompareDescending(xValue, yValue);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Compound compare for equality of two objects
        /// </summary>
        /// <returns>Returns true if x equals y</returns>
        public bool Equals(T xWord, T yWord)
        {
            // Equality and hash code come from the item itself, not the sort property, so two
            // items equal under Compare can still differ here.
            return xWord.Equals(yWord);
        }

        /// <summary>
        /// Compound hashcode for object wich will be sorted by properties
        /// </summary>
        /// <returns>Returns hashcode for object</returns>
        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }

        /// <summary>
        /// Compares two values in ascending order
        /// </summary>
        /// <returns>Returns 0 if x equals y, -1 if x &lt; y, +1 if x is greater than y</returns>
        private static int CompareAscending(object xValue, object yValue)
        {
            int result;

            // Nulls sort before any value and two nulls are equal. Ascending [3, null, 1] gives
            // null, 1, 3; descending negates this, so the order is 3, 1, null.
            if (xValue == null || yValue == null)
            {
                if (xValue == null && yValue == null)
                {
                    return 0;
                }
                if (xValue == null)
                {
                    return -1;
                }

                return 1;
            }

            // If values are IComparable
            IComparable comparable = xValue as IComparable;
            if (comparable != null)
            {
                // CompareTo gets yValue as object, so a y of another type can make the comparable
                // throw ArgumentException.
                result = comparable.CompareTo(yValue);
            }

                // If values don't implement IComparable but are equivalent
            else if (xValue.Equals(yValue))
            {
                result = 0;
            }

                // Values don't implement IComparable and are not equivalent, so compare as string values
            else result = xValue.ToString().CompareTo(yValue.ToString());

            return result;
        }

        /// <summary>
        /// Compares two values in descending order
        /// </summary>
        private static int CompareDescending(object xValue, object yValue)
        {
            // Return result adjusted for ascending or descending sort order ie
            // multiplied by 1 for ascending or -1 for descending
            return CompareAscending(xValue, yValue) * -1;
        }

        /// <summary>
        /// Gets a class property value
        /// </summary>
        private static object GetPropertyValue(T value, string property)
        {
            return value.GetType().GetProperty(property).GetValue(value, null);
        }
    }
}
