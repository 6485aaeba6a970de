/*
 * An exception that carries a two-column table of key/value strings, with accessors for the table,
 * a text value and the entry at the current index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Text;
namespace Diagnostics
{
	internal class KeyValueException:ApplicationException
	{
		/// <summary>
		/// Each row of pairs is one entry, column 0 the key and column 1 the value.
		/// </summary>
		private string[,] pairs;[MethodImpl(MethodImplOptions.NoInlining)]
public string[,] Pairs(){return pairs;}
private int index;private string text;[MethodImpl(MethodImplOptions.NoInlining)]
public string Text(){return text;}
[MethodImpl(MethodImplOptions.NoInlining)]
public string CurrentKey(){return (pairs == null || pairs.Length == 0) ? null : pairs[index, 0];}
[MethodImpl(MethodImplOptions.NoInlining)]
public string CurrentValue(){return (pairs == null || pairs.Length == 0) ? null : pairs[index, 1];}
[MethodImpl(MethodImplOptions.NoInlining)]
private void SetPair(string key, string value) {pairs = new string[,] {{key, value}};}
[MethodImpl(MethodImplOptions.NoInlining)]
private static string JoinPairs(string[,] rows) {if (rows == null || rows.Length == 0) return null; StringBuilder builder = new StringBuilder(rows[0, 0] + StringTable.kj4oLccvdX(6634) + rows[0, 1]); for (int i = 1; i < rows.GetLength(0); i++) builder.Append(StringTable.kj4oLccvdX(5088) + rows[i, 0] + StringTable.kj4oLccvdX(6634) + rows[i, 1]); return builder.ToString();}
	}
	
}
