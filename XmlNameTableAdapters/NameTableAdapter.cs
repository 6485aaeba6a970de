/*
 * Implements XmlNameTable by forwarding every lookup and insertion to one private
 * System.Xml.NameTable created in the constructor, so equal names resolve to the same string
 * instance.
 */
using System.Runtime.CompilerServices;
using System.Xml;

namespace XmlNameTableAdapters
{
    class NameTableAdapter : XmlNameTable
    {
        private NameTable nameTable = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NameTableAdapter()
        {
            this.nameTable = new NameTable();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string key)
        {
            // Get returns null when the key is not yet stored, and only then is Add called; a hit
            // returns the already stored instance.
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
            return this.nameTable.Add(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(string key)
        {
            return this.nameTable.Get(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(char[] chars, int offset, int length)
        {
            // Matches the characters from offset through length against stored names, returning
            // null when none matches.
            return this.nameTable.Get(chars, offset, length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(char[] chars, int offset, int length)
        {
            // Returns the stored instance for that character range, storing it first if absent.
            return this.nameTable.Add(chars, offset, length);
        }
    }

}
