/*
 * Wraps a System.Xml NameTable and passes every lookup and add straight to it, so callers get
 * interned strings through the XmlNameTable API plus a lookup-then-add helper.
 */
namespace App.Xml {
    using System;
    using System.Xml.XPath;
    using System.Xml;

    internal class CachedNameTable : XmlNameTable {
        NameTable nameTable;
        internal CachedNameTable() {
            nameTable = new NameTable();
        }

        /// <summary>
        /// Get returns null for unknown text, so Add runs only then; either path returns the
        /// table's single stored instance.
        /// </summary>
        internal string GetOrAdd(String key) {
            String existing = Get(key);
            return existing ?? Add(key);
        }

        public override String Add(String key) {
            return nameTable.Add(key);
        }

        public override String Get(String key) {
            return nameTable.Get(key);
        }

        /// <summary>
        /// The char-array overloads read the key from key[start] for length chars.
        /// </summary>
        public override String Get(Char[] key, Int32 start, Int32 length) {
            return nameTable.Get(key, start, length);
        }

        public override String Add(Char[] key, Int32 start, Int32 length) {
            return nameTable.Add(key, start, length);
        }
    }
}
