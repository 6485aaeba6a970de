/*
 * Wraps a System.Xml NameTable and forwards each XmlNameTable lookup and insertion to it, so equal
 * names resolve to one shared string instance. GetOrAdd tries a lookup first and adds only on a
 * miss.
 */
using System.Xml;

namespace XmlNameCaching
{
    internal class CachedNameTable : XmlNameTable
    {
        private NameTable names;

        internal CachedNameTable()
        {
            names = new NameTable();
        }

        /// <summary>
        /// A null from Get means the name is not stored yet; Add then stores it and returns the
        /// stored instance.
        /// </summary>
        internal string GetOrAdd(string name)
        {
            string str = Get(name);
            if (str == null)
                return Add(name);
            return str;
        }

        public override string Add(string array)
        {
            return names.Add(array);
        }

        public override string Get(string array)
        {
            return names.Get(array);
        }

        public override string Get(char[] array, int offset, int length)
        {
            return names.Get(array, offset, length);
        }

        public override string Add(char[] array, int offset, int length)
        {
            return names.Add(array, offset, length);
        }
    }
}
