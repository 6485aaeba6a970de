/*
 * Atomizes XML names by wrapping a System.Xml NameTable, so each distinct name maps to one shared
 * string instance; every XmlNameTable override forwards to that inner table.
 */
using System.Runtime.CompilerServices;
using System.Xml;

namespace App.Xml.Interning {
	internal class InternedNameTable : XmlNameTable {
		/// <summary>
		/// Stores all atomized strings; set in the constructor, which every override depends on.
		/// </summary>
		NameTable innerTable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InternedNameTable() : base() {
			innerTable = new NameTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetOrAddName(string name) {
			// Get returns null for an unseen name, which selects the Add branch.
			string existing = Get(name);
			if (existing == null) {
				return Add(name);
			}
			return existing;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(string name) {
			return innerTable.Add(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(string name) {
			return innerTable.Get(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(char[] chars, int offset, int length) {
			return innerTable.Get(chars, offset, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(char[] chars, int offset, int length) {
			return innerTable.Add(chars, offset, length);
		}
	}
}
