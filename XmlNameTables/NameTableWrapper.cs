using System.Xml;
using System.Runtime.CompilerServices;
namespace XmlNameTables
{
    /// <summary>
    /// Forwards every XmlNameTable call to one inner NameTable, so strings returned by Add or Get
    /// compare equal by reference for the same name.
    /// </summary>
    class NameTableWrapper : XmlNameTable
    {
        /// <summary>
        /// Bootstrap.RuntimeBootstrap.Initialize runs before the inner table is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NameTableWrapper() { Bootstrap.RuntimeBootstrap.Initialize(); nameTable = new NameTable(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOrAdd(string key) {
            // Get returns null when the name is not stored yet, and only then is Add called to
            // store and return it.
            string existing = Get(key);
            if (existing == null) { return Add(key); }
            return existing;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(string key) { return nameTable.Add(key); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(string value) { return nameTable.Get(value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Get(char[] key, int start, int len) { return nameTable.Get(key, start, len); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Add(char[] key, int start, int len) { return nameTable.Add(key, start, len); }
        NameTable nameTable;
    }
}
