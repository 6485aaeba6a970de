/*
 * Defines two exception types: one whose constructor passes its message to the base and then calls
 * Bootstrap.Initializer.i924E3Pzuwk2W, and one that stores key/value pairs in a two-column string
 * array and reads or joins them.
 */
using System;
using System.Text;
using System.Timers;

namespace App.Failures
{
    class InitializationException : ApplicationException
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public InitializationException(string message) : base(message) { Bootstrap.Initializer.i924E3Pzuwk2W(); }
    }
}
namespace App.Lookup
{
    class LookupException : ApplicationException
    {
        string[,] pairs;
        int index = 0;
        string details;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetPair(string key, string value)
        {
            // Replaces any earlier pairs with a single row, key in column 0 and value in column 1.
            pairs = new string[1, 2];
            pairs[0, 0] = key;
            pairs[0, 1] = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string JoinPairs(string[,] rows)
        {
            // Null or empty input gives null, not an empty string.
            if (rows == null || rows.Length == 0) return null;
            // Only rows after the first get a leading separator, so two rows give key0, pair
            // separator, value0, row separator, key1, pair separator, value1.
            StringBuilder builder = new StringBuilder(rows[0, 0] + Strings.ResourceStrings.rwVABG025s(6634) + rows[0, 1]);
            for (int i = 1; i < rows.GetLength(0); i++)
            {
                builder.Append(Strings.ResourceStrings.rwVABG025s(5088) + rows[i, 0] + Strings.ResourceStrings.rwVABG025s(6634) + rows[i, 1]);
            }
            return builder.ToString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Value()
        {
            // Length counts every cell, so an empty array returns null rather than indexing out of
            // range.
            if (pairs != null && pairs.Length != 0) return pairs[index, 1];
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Key()
        {
            if (pairs != null && pairs.Length != 0) return pairs[index, 0];
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Details() { return details; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[,] Pairs() { return pairs; }
    }
}
