/*
 * Implements the XmlNameTable contract by forwarding every lookup and insert to one private
 * System.Xml NameTable created in the constructor, and adds a get-or-add helper on top.
 */
using System.Runtime.CompilerServices;
using System.Xml;

namespace App.Xml
{
    class NameTableWrapper : XmlNameTable
    {
        NameTable nameTable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NameTableWrapper()
        {
            // RuntimeGuard.Check runs before the inner table is assigned, so if it throws, no
            // wrapper is built.
            RuntimeGuard.Check();
            nameTable = new NameTable();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string name)
        {
            // Get returns null for a name not yet stored, which selects the Add branch.
            // NameTable.Add alone would also return the already stored string.
            var stored = Get(name);
            if (stored == null)
            {
                return Add(name);
            }
            return stored;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(string name)
        {
            return nameTable.Add(name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(string name)
        {
            return nameTable.Get(name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(char[] array, int offset, int length)
        {
            return nameTable.Get(array, offset, length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(char[] array, int offset, int length)
        {
            return nameTable.Add(array, offset, length);
        }
    }
}
