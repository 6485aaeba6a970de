/*
 * Exception holding a two-column string array of key/value pairs and a tag; it returns the key and
 * value at a stored row index and formats all rows into one string, with separators fetched from
 * StringTable by number.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace ErrorDetails
{
    class PairedDataException : ApplicationException
    {
        #region Instance fields
        string[,] pairs;
        int index;
        string tag;
        #endregion

        #region Instance methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPair(string key, string value)
        {
            // Replaces any previous pairs with a single row, so only index 0 is valid afterwards.
            pairs = new string[,] { { key, value } };
        }
        #endregion

        #region Static methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatPairs(string[,] pairs)
        {
            // Length counts cells, so an empty array returns null before pairs[0, 0] could throw.
            if (pairs == null || pairs.Length == 0)
            {
                return null;
            }
            var builder = new StringBuilder(pairs[0, 0] + StringTable.StringTable.TpI6LFRCPI(6634) + pairs[0, 1]);
            // Row 0 already seeded the builder, so each later row is appended with a leading row
            // separator.
            for (var i = 1; i < pairs.GetLength(0); i++)
            {
                builder.Append(StringTable.StringTable.TpI6LFRCPI(5088) + pairs[i, 0] + StringTable.StringTable.TpI6LFRCPI(6634) + pairs[i, 1]);
            }
            return builder.ToString();
        }
        #endregion

        #region Properties
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValue()
        {
            if (pairs == null || (pairs.Length == 0))
            {
                return null;
            }
            // Requires index to be below GetLength(0), or this access throws.
            return pairs[index , 1];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetKey()
        {
            if (pairs == null || (pairs.Length == 0))
            {
                return null;
            }
            return pairs[index , 0];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTag()
        {
            return tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string [,]GetPairs()
        {
            return pairs;
        }
        #endregion
    }
}
