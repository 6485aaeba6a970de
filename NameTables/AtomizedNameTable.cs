/*
 * Wraps a System.Xml NameTable so strings can be atomized through an XmlNameTable subclass. Each
 * Add and Get overload forwards to one inner table, so equal names resolve to the same string
 * instance. GetOrAdd looks the key up first and adds it only when the lookup returns null.
 */
using System.Xml;

namespace NameTables
{
  internal class AtomizedNameTable : XmlNameTable
  {
    /// <summary>
    /// Set once in the constructor; sharing this one table is what makes returned strings
    /// comparable by reference.
    /// </summary>
    private NameTable innerTable;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal AtomizedNameTable()
    {
      this.innerTable = new NameTable();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal string GetOrAdd(string key)
    {
      string existing = this.Get(key);
      // Get returns null for an unseen key, so the first "id" is added and later calls return that
      // same instance.
      if (existing == null) {
        return this.Add(key);
      } else {
        return existing;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string Add(string key)
    {
      return this.innerTable.Add(key);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string Get(string key)
    {
      return this.innerTable.Get(key);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string Get(char[] array, int offset, int length)
    {
      return this.innerTable.Get(array, offset, length);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string Add(char[] array, int offset, int length)
    {
      return this.innerTable.Add(array, offset, length);
    }
  }
}
