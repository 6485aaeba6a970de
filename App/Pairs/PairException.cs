/*
 * Exception that holds a two-column table of key and value strings plus a detail string. Key and
 * Value read columns 0 and 1 of the row at index, while Pairs and Detail return the stored fields.
 * SetPair replaces the table with one row.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Pairs
{
    internal class PairException : ApplicationException
    {
        private string[,] pairs;

        private int index;

        private string detail;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPair(string key, string value)
        {
            // The one-row table puts the key in column 0 and the value in column 1, so index 0
            // reads it.
            pairs = new string[1, 2]
            {
                { key, value }
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatPairs(string[,] source)
        {
            // Length counts every cell, so a table with zero rows returns null like a null table
            // does.
            if (source == null || source.Length == 0)
            {
                return null;
            }
            // For two rows the result is key0, the 6634 text, value0, the 5088 text, key1, the
            // 6634 text, value1.
            StringBuilder stringBuilder = new StringBuilder(source[0, 0] + kAgykYGCVaVKbiofvf.NXEhQO9NOO5HZC4VGc.N85A3ZTttq(6634) + source[0, 1]);
            for (int i = 1; i < source.GetLength(0); i++)
            {
                stringBuilder.Append(kAgykYGCVaVKbiofvf.NXEhQO9NOO5HZC4VGc.N85A3ZTttq(5088) + source[i, 0] + kAgykYGCVaVKbiofvf.NXEhQO9NOO5HZC4VGc.N85A3ZTttq(6634) + source[i, 1]);
            }
            return stringBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Value()
        {
            if (pairs != null && pairs.Length != 0)
            {
                return pairs[index, 1];
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Key()
        {
            if (pairs != null && pairs.Length != 0)
            {
                return pairs[index, 0];
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Detail()
        {
            return detail;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[,] Pairs()
        {
            return pairs;
        }
    }
}
