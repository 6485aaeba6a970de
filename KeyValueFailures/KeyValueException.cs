/*
 * Exception that carries key/value pairs in a two-column string array, with keys in column 0 and
 * values in column 1, plus a category string. Key and Value read the row selected by index, and
 * Pairs exposes the whole array. FormatPairs joins every row into one string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using TJDkDOpEdZOEwfxxbdA;
namespace KeyValueFailures;

internal class KeyValueException : ApplicationException
{
    private string[,] pairs;

    private int index;

    private string category;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetPair(string key, string value)
    {
        // Replaces any existing pairs with exactly one row, so row 0 is the only valid row
        // afterwards.
        pairs = new string[1, 2] { { key, value } };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string FormatPairs(string[,] pairs)
    {
        // A null or empty array yields null, not an empty string.
        if (pairs == null || pairs.Length == 0)
        {
            return null;
        }
        // The first row gets no leading separator. For two rows the result is key0, lookup 6634,
        // value0, lookup 5088, key1, lookup 6634, value1.
        StringBuilder builder = new StringBuilder(pairs[0, 0] + StringLookup.Fk4C48raS3(6634) + pairs[0, 1]);
        for (int n = 1; n < pairs.GetLength(0); n++)
        {
            builder.Append(StringLookup.Fk4C48raS3(5088) + pairs[n, 0] + StringLookup.Fk4C48raS3(6634) + pairs[n, 1]);
        }
        return builder.ToString();
    }

    public string Value
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Length counts all cells, so an array with zero rows returns null instead of indexing
            // into it.
            if (pairs != null && pairs.Length != 0)
            {
                return pairs[index, 1];
            }
            return null;
        }
    }

    public string Key
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (pairs != null && pairs.Length != 0)
            {
                return pairs[index, 0];
            }
            return null;
        }
    }

    public string Category
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return category;
        }
    }

    public string[,] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pairs;
        }
    }
}
