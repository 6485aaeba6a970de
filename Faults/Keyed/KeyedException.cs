/*
 * Exception that holds a table of string key/value pairs and a label, with getters for the whole
 * table, the label, and the key and value in the row chosen by index. A static helper joins the
 * table's rows into one string.
 */
using System;
using System.Text;

namespace Faults.Keyed
{
    internal class KeyedException : System.ApplicationException
    {
        /// <summary>
        /// Each row is one entry: column 0 is the key and column 1 is the value.
        /// </summary>
        private string[,] pairs;
        private int index;
        private string label;

        /// <summary>
        /// Replaces the whole table with one single-row entry instead of adding to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetPair( string key, string value ) { pairs = new[,] { { key, value } }; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string FormatPairs(string[,] list)
        {
            // A null or empty table gives null, not an empty string.
            if (list == null || list.Length == 0) { return null; }
            var builder = new StringBuilder(list[0, 0] + StringDecoder.Decode( 6634 ) + list[0, 1]);
            // Row 0 has no leading text; each later row is preceded by Decode(5088), so two rows
            // give key0, Decode(6634), value0, Decode(5088), key1, Decode(6634), value1.
            for ( int i = 1; i < list.GetLength( 0 ); i++ )
            {
                builder.Append(StringDecoder.Decode( 5088 ) + list[i, 0] + StringDecoder.Decode( 6634 ) + list[i, 1]);
            }
            return builder.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetCurrentValue()
        {
            if ( pairs == null || pairs.Length == 0 ) { return null; }
            return pairs[index, 1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetCurrentKey()
        {
            if ( pairs == null || pairs.Length == 0 ) { return null; }
            return this.pairs[index, 0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetLabel() { return label; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[,] GetPairs() { return pairs; }
    }
}
