/*
 * Wraps one System.Xml NameTable behind XmlNameTable, forwarding each lookup and insert to it, and
 * adds GetOrAdd.
 */
namespace NameTableCache {
    using System.Runtime.CompilerServices;
    using System.Xml;
    
    internal class CachedNameTable : XmlNameTable {
        
        /// <summary>
        /// Set once in the constructor, so every call shares the same stored strings.
        /// </summary>
        private NameTable nameTable;
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal CachedNameTable() {
            this.nameTable = new NameTable();
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string key) {
            // Get returns null when the key is absent, so ?? falls through to Add, which stores it
            // and returns the stored instance.
            return (Get(key) ?? Add(key));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string Add(string key) {
            return this.nameTable.Add(key);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string Get(string key) {
            return this.nameTable.Get(key);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string Get(char[] key, int start, int length) {
            return this.nameTable.Get(key, start, length);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string Add(char[] key, int start, int length) {
            return this.nameTable.Add(key, start, length);
        }
    }
}
