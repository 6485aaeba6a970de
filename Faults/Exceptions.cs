/*
 * Defines two exception types: one that calls ExceptionTracker.Track whenever it is constructed,
 * and one that holds key/value string pairs in a two-column array and reads them back through
 * accessors.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

// Exception classes

namespace Faults
{
    internal class TrackedException : ApplicationException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackedException(string message)
            : base(message)
        {
            // Tracking runs after the base constructor has stored the message.
            ExceptionTracker.Track();
        }
    }
}

internal class PairedMessageException : ApplicationException
{
    private string[,] entries;
    private int currentIndex;
    private string label;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetEntry(string key, string value)
    {
        // Replaces any earlier entries with a single row, where column 0 is the key and column 1
        // the value.
        entries = new string[1, 2] { { key, value } };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string FormatEntries(string[,] rows)
    {
        // A null or empty array yields null rather than an empty string.
        if (rows == null || rows.Length == 0)
        {
            return null;
        }
        StringBuilder stringBuilder = new StringBuilder(rows[0, 0] + StringLookup.Get(6634) + rows[0, 1]);
        for (int i = 1; i < rows.GetLength(0); i++)
        {
            // Only rows after the first get the row separator first, so two rows give key0, pair
            // separator, value0, row separator, key1, pair separator, value1.
            stringBuilder.Append(StringLookup.Get(5088) + rows[i, 0] + StringLookup.Get(6634) + rows[i, 1]);
        }
        return stringBuilder.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string CurrentValue()
    {
        if (entries != null && entries.Length != 0)
        {
            return entries[currentIndex, 1];
        }
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string CurrentKey()
    {
        if (entries != null && entries.Length != 0)
        {
            return entries[currentIndex, 0];
        }
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string Label()
    {
        return label;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string[,] Entries()
    {
        // Returns the stored array reference itself, so changes made by callers show up here.
        return entries;
    }
}
