using System.Xml;
using System.Runtime.CompilerServices;

namespace App.Xml.Names
{
    // Interns XML element/attribute names. Implements
    // System.Xml.XmlNameTable so it can be passed wherever a
    // name table is required.
    internal class AtomicNameTable : XmlNameTable
    {
        /// <summary>
        /// All lookups and additions go to this one System.Xml.NameTable, so a name added through
        /// any overload is returned by every other overload.
        /// </summary>
        private NameTable nameTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AtomicNameTable()
        {
            nameTable = new NameTable();
        }

        // Returns the stored instance of the string, adding it first if missing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string key)
        {
            // Get returns null when the name has not been stored, which is the signal to add it.
            // Add also returns an already stored instance, so two callers racing past this check
            // still receive the same string.
            string existing = Get(key);
            if (existing == null)
            {
                return Add(key);
            }
            return existing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(string key)
        {
            return nameTable.Add(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(string key)
        {
            return nameTable.Get(key);
        }

        // XmlNameTable.Get(char[], int start, int length) override
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(char[] key, int start, int length)
        {
            return nameTable.Get(key, start, length);
        }

        // XmlNameTable.Add(char[], int start, int length) override
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(char[] key, int start, int length)
        {
            // Only the characters from start to start plus length are stored, not the whole array.
            return nameTable.Add(key, start, length);
        }
    }
}
