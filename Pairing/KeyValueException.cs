/*
 * An exception holding a two-column table of key/value strings and a tag; Key and Value read the
 * row at index, and JoinPairs flattens a table into one string.
 */
using System;
using System.Text;


namespace Pairing
{
    class KeyValueException : ApplicationException
    {
        /// <summary>
        /// Column 0 holds keys and column 1 their values.
        /// </summary>
        private string[,] pairs;
        private int index;
        private string tag;

        private void SetPair(string key, string value)
        {
            // Replaces any earlier table with one row, so row 0 is its only row.
            pairs = new string[,] { { key, value } };
        }

        private static string JoinPairs(string[,] source)
        {
            // Length counts all cells, so an empty table returns null instead of failing on
            // source[0,0].
            if (source == null || source.Length == 0)
            {
                return null;
            }

            System.Text.StringBuilder builder 
                = new System.Text.StringBuilder(source[0,0] + Strings.Lookup.Get(6634) + source[0,1]);

            // Row 0 seeded the builder; rows (a,b),(c,d) give a, Get(6634), b, Get(5088), c,
            // Get(6634), d.
            for (int i = 1; i < source.GetLength(0); i++)
            {
                builder.Append(Strings.Lookup.Get(5088) + source[i,0] + Strings.Lookup.Get(6634) + source[i,1]);
            }

            return builder.ToString();
        }

        public string Value
        {
            get 
            {
                if (pairs != null && pairs.Length != 0)
                {
                    return pairs[index, 1];
                }
                return null;
            }
        }

        public string Key
        {
            get 
            {
                if (pairs != null && pairs.Length != 0)
                {
                    return pairs[index, 0];
                }
                return null;
            }
        }

        public string Tag
        {
            get { return tag; }
        }

        public string[,] Pairs
        {
            get { return pairs; }
        }

    }
}
