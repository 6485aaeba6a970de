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
		internal string GetOrAdd(string name)
		{
            string stored = Get(name);
            if(stored == null)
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

        /// <summary>
        /// Looks up only the length-long run of array starting at offset.
        /// </summary>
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

		#region Private Fields

        NameTable nameTable;

		#endregion
	}
}
