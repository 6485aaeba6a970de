/*
 * Wraps a System.Xml NameTable behind the XmlNameTable contract and forwards all four Add and Get
 * overloads to it. Equal names stored through any overload therefore come back as one shared
 * string instance.
 */
using System.Xml;
using System.Runtime.CompilerServices;

namespace App.Xml.Names
{
    class SharedNameTable : XmlNameTable
    {
        /// <summary>
        /// Holds the stored strings; only the constructor assigns it.
        /// </summary>
        private NameTable nameTable;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal SharedNameTable()
        {
            this.nameTable = new NameTable();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string key) {
            // NameTable.Get returns null for an unstored key, which takes the Add branch.
            string existing = this.Get(key);
            if (existing == null) {
                return this.Add(key);
            } else {
                return existing;
            }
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
        public override string Get(char[] array, int offset, int length) {
            return this.nameTable.Get(array, offset, length);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string Add(char[] array, int offset, int length) {
            return this.nameTable.Add(array, offset, length);
        }
    }
}
