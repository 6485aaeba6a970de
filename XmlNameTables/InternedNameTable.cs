/*
 * Wraps a System.Xml.NameTable so that each XmlNameTable call, plus a combined lookup-or-insert,
 * goes to one private table, letting equal names share a single string instance.
 */
using System.Xml;
using System.Runtime.CompilerServices;

namespace XmlNameTables {
    internal class InternedNameTable : System.Xml.XmlNameTable {
        private System.Xml.NameTable nameTable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal InternedNameTable() {
            nameTable = new NameTable();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string key) {
            // Get returns null when the key is not stored yet, so only then does Add store it and
            // return the shared instance.
            string existing = Get(key);
            if (existing == null) {
                return Add(key);
            }
            return existing;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(string key) {
            return nameTable.Add(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(string key) {
            return nameTable.Get(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(char[] array, int offset, int length) {
            // Looks up the characters from offset through offset+length-1 of array.
            return nameTable.Get(array, offset, length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(char[] array, int offset, int length) {
            return nameTable.Add(array, offset, length);
        }
    }
}
