/*
 * Holds string key/value pairs in a two-column array and exposes the row chosen by index through
 * Key and Value. Join flattens every pair into one string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace ErrorDetails
{
	internal class PairedMessageException : ApplicationException
	{
		private string[,] entries;

		private int index;

		private string context;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetEntry(string key, string value)
		{
			// Replaces any earlier array with one row, so only this pair remains.
			this.entries = new string[,]
			{
				{
					key,
					value
				}
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Join(string[,] pairs)
		{
			string result;
			// Length counts all cells, so it is zero only when there are no rows; null and empty
			// input both give null.
			if (pairs == null || pairs.Length == 0)
			{
				result = null;
			}
			else
			{
				// The first pair gets no leading separator; each later row adds one before its
				// key.
				StringBuilder stringBuilder = new StringBuilder(pairs[0, 0] + StringDecoder.Decode(6634) + pairs[0, 1]);
				for (int i = 1; i < pairs.GetLength(0); i++)
				{
					stringBuilder.Append(StringDecoder.Decode(5088) + pairs[i, 0] + StringDecoder.Decode(6634) + pairs[i, 1]);
				}
				result = stringBuilder.ToString();
			}
			return result;
		}

		public string Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string result;
				// With no entries, Key and Value return null instead of indexing.
				if (this.entries == null || this.entries.Length == 0)
				{
					result = null;
				}
				else
				{
					result = this.entries[this.index, 1];
				}
				return result;
			}
		}

		public string Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string result;
				if (this.entries == null || this.entries.Length == 0)
				{
					result = null;
				}
				else
				{
					result = this.entries[this.index, 0];
				}
				return result;
			}
		}

		public string Context
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.context;
			}
		}

		public string[,] Entries
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.entries;
			}
		}
	}
}
