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
private void SetPair(string c, string o) {pairs = new string[,] {{c, o}};}
[MethodImpl(MethodImplOptions.NoInlining)]
private static string JoinPairs(string[,] c) {if (c == null || c.Length == 0) return null; StringBuilder o = new StringBuilder(c[0, 0] + StringTable.kj4oLccvdX(6634) + c[0, 1]); for (int s = 1; s < c.GetLength(0); s++) o.Append(StringTable.kj4oLccvdX(5088) + c[s, 0] + StringTable.kj4oLccvdX(6634) + c[s, 1]); return o.ToString();}
	}
	
}
