/*
 * Wraps a System.Xml NameTable as an XmlNameTable, forwarding every Get and Add overload to it
 * unchanged and adding GetOrAdd.
 */
using System.Runtime.CompilerServices;
using System.Xml;
namespace Xml.Interning
{
    internal class InternedNameTable : XmlNameTable
    {
        /// <summary>
        /// Created once in the constructor, and all four overrides delegate to this one instance,
        /// so strings atomized through any overload are shared.
        /// </summary>
        private NameTable inner;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal InternedNameTable()
        {
            inner = new NameTable();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string key)
        {
            string existing = Get(key);
            // Get returns null for an unseen key, so Add stores it and returns the atomized
            // instance, while a known key returns the existing instance.
            if (existing == null)
            {
                return Add(key);
            }
            return existing;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(string key)
        {
            return inner.Add(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(string key)
        {
            return inner.Get(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(char[] array, int offset, int length)
        {
            return inner.Get(array, offset, length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(char[] array, int offset, int length)
        {
            return inner.Add(array, offset, length);
        }
    }
}
