using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Runtime.CompilerServices;

namespace XmlNameCache
{
	/// <summary>
	/// A wrapper class around NameTable that returns an existing name or adds it when missing
	/// </summary>
	class CachingXmlNameTable : XmlNameTable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CachingXmlNameTable()
		{
            nameTable = new NameTable();
    }
		
		/// <summary>
		/// Returns the stored instance when the name is already present, so callers can compare
		/// names by reference; otherwise stores and returns it. Add alone would give the same
		/// result, since NameTable.Add also returns an existing entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetOrAdd(string c)
		{
            string n = Get(c);
            if(n == null)
            {
                return Add(c);
            }
            return n;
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

        /// <summary>
        /// Looks up only the n-length run of c starting at offset n.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(char[] c, int n, int o)
		{
			return nameTable.Get(c, n, o);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(char[] c, int n, int o)
		{
			return nameTable.Add(c, n, o);
		}

		#region Private Fields

        NameTable nameTable;

		#endregion
	}
}
