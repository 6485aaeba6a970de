using System;

namespace Tallatix.AtomicDatatypes
{
    /// <summary>
    /// This struct describes a simple pair of values.
    /// </summary>
    /// <typeparam name="T">Type of the first template parameter</typeparam>
    /// <typeparam name="U">Type of the second template parameter</typeparam>
    internal struct Pair<T, U> : IComparable<Pair<T, U>> where T : IComparable<T> where U : IComparable<U>
    {
        /// <summary>
        /// First item
        /// </summary>
        public T First;
        /// <summary>
        /// Second item
        /// </summary>
        public U Second;
        /// <summary>
        /// Initializes a new instance of the <see cref="Pair&lt;T, U&gt;"/> struct.
        /// </summary>
        /// <param name="first">The first.</param>
        /// <param name="second">The second.</param>
        public Pair(T first, U second)
        {
            First = first;
            Second = second;
        }
        #region IComparable<Pair<T,U>> Members

        public int CompareTo(Pair<T, U> other)
        {
            // A null First throws NullReferenceException here because the constraint allows
            // reference types. The dictionary key lookups in CurrencyManager do not use this
            // ordering.
            int c = First.CompareTo(other.First);
            if (c != 0)
            {
                return c;
            }
            return Second.CompareTo(other.Second);
        }

        #endregion
    }
}
