#pragma warning disable 126,162,219,414

using System.Runtime.CompilerServices;
using System.Xml;

namespace XmlNames
{
	/// <summary>
	/// The name table.
	/// </summary>
	internal class SharedNameTable: XmlNameTable
	{
		/// <summary>
		/// Every lookup and add is forwarded to this table, so strings returned here are the
		/// instances it holds and can be compared by reference.
		/// </summary>
		private NameTable nameTable;

		#region Constructores

		/// <summary>
		/// Initializes a new instance of the <see cref="SharedNameTable"/> class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SharedNameTable()
		{
			this.nameTable = new NameTable();
		}

		#endregion

		#region Métodos públicos

		/// <summary>
		/// Returns the stored string, adding it first when it is not yet present.
		/// </summary>
		/// <param name="c">The c.</param>
		/// <returns>
		/// The <see cref="string" /> instance.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetOrAdd(string @c)
		{
			// Looking up first returns the already stored instance; a null result means the name
			// is absent, not that it is empty.
			string existing = Get(@c);
			if (existing != null)
			{
				return existing;
			}
			// Add also returns the existing instance if another caller stored the same name since
			// the lookup, so the result is still the shared one.
			return Add(@c);
		}

		#endregion

		#region Métodos heredados

		/// <summary>
		/// Overrides the Add function to return the string.
		/// </summary>
		/// <param name="c">The c.</param>
		/// <returns>The <see cref="string"/> instance.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(string @c)
		{
			return nameTable.Add(@c);
		}

		/// <summary>
		/// Overrides the Get Function to return the string.
		/// </summary>
		/// <param name="c">The c.</param>
		/// <returns>The <see cref="string"/> instance.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(string @c)
		{
			return nameTable.Get(@c);
		}

		/// <summary>
		/// Overrides the Get Function to return the string.
		/// </summary>
		/// <param name="c">The c.</param>
		/// <param name="n">The n.</param>
		/// <param name="o">The o.</param>
		/// <returns>The <see cref="string"/> instance.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(char[] @c, int @n, int @o)
		{
			// The stored name is the characters in @c from index @n for @o characters; only that
			// range is hashed.
			return nameTable.Get(@c, @n, @o);
		}

		/// <summary>
		/// Overrides the Add Function to return the string.
		/// </summary>
		/// <param name="c">The c.</param>
		/// <param name="n">The n.</param>
		/// <param name="o">The o.</param>
		/// <returns>The <see cref="string"/> instance.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(char[] @c, int @n, int @o)
		{
			return nameTable.Add(@c, @n, @o);
		}

		#endregion
	}
}
