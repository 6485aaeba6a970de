/*
 * Wraps a System.Xml NameTable and passes each lookup and add straight to it, so strings stored
 * here are atomized by that inner table. GetOrAdd builds on Get and Add.
 */
namespace App.Xml.NameTables {

	using System.Runtime.CompilerServices;

	using System.Xml;

	internal class InternedNameTable : XmlNameTable {
		private NameTable innerTable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InternedNameTable() {
			innerTable = new NameTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetOrAdd(string key) {
			// A null result means the key is not stored yet, so Add stores it and returns the
			// table's instance.
			var existing = Get(key);
			if (existing == null) {
				return Add(key);
			}

			return existing;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(string key) {
			return innerTable.Add(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(string key) {
			return innerTable.Get(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(char[] key, int start, int length) {
			return innerTable.Get(key, start, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(char[] key, int start, int length) {
			return innerTable.Add(key, start, length);
		}

	}
}
