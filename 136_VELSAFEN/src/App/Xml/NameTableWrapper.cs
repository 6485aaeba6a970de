using System.Runtime.CompilerServices;
using System.Xml;

namespace App.Xml
{
    /// <summary>
    /// Delegates to an inner System.Xml.NameTable, so equal names come back as one shared string
    /// instance and callers may compare them by reference.
    /// </summary>
    class NameTableWrapper : XmlNameTable
    {
        /// <summary>
        /// Created once in the constructor and never replaced.
        /// </summary>
        NameTable nameTable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NameTableWrapper()
        {
            RuntimeGuard.Check();
            nameTable = new NameTable();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string c)
        {
            // Get returns null when the name is absent, which is the only case that falls through
            // to Add.
            var i = Get(c);
            if (i == null)
            {
                return Add(c);
            }
            return i;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(string c)
        {
            return nameTable.Add(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(string c)
        {
            return nameTable.Get(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(char[] c, int i, int n)
        {
            return nameTable.Get(c, i, n);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(char[] c, int i, int n)
        {
            return nameTable.Add(c, i, n);
        }
    }
}
