/*
 * Exception that holds a two-column string table of key/value rows, a row index and a details
 * string. SetPair replaces the table with one row. Key and Value read the row at the index and
 * return null when there is no table. Join turns a table into one string.
 */
using StringLookup;
using System;
using System.Text;

namespace Lookup
{
	internal class KeyValueException : System.ApplicationException
	{
		/// <summary>
		/// Column 0 holds each key and column 1 its value.
		/// </summary>
		private string[,] pairs;

		/// <summary>
		/// Row read by Key and Value; as an int field it starts at zero.
		/// </summary>
		private int index;

		private string details;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetPair(string key, string value)
		{
			// Replaces any earlier table instead of adding to it, so it ends with exactly one row.
			this.pairs = new string[,]
			{
				{
					key,
					value
				}
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string Join(string[,] pairs)
		{
			// Length counts every cell, so a table with zero rows also returns null here.
			if (pairs == null || pairs.Length == 0)
			{
				return null;
			}
			// The first row has no leading separator and each later row is preceded by code 5088's
			// text, so three rows give three key-6634-value groups joined by two row separators.
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(pairs[0, 0] + Separators.baMcGVMZNv(6634) + pairs[0, 1]);
			for (int i = 1; i < pairs.GetLength(0); i++)
			{
				stringBuilder.Append(Separators.baMcGVMZNv(5088) + pairs[i, 0] + Separators.baMcGVMZNv(6634) + pairs[i, 1]);
			}
			return stringBuilder.ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string Value()
		{
			// Without this guard a null or empty table would throw instead of returning null.
			if (this.pairs != null && this.pairs.Length != 0)
			{
				return this.pairs[this.index, 1];
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string Key()
		{
			if (this.pairs != null && this.pairs.Length != 0)
			{
				return this.pairs[this.index, 0];
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string Details()
		{
			return this.details;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string[,] Pairs()
		{
			return this.pairs;
		}
	}
}
