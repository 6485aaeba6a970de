/*
 * Wraps a System.Xml NameTable and forwards every Add and Get overload to it, adding GetOrAdd,
 * which returns the stored instance of an equal name or stores and returns it.
 */
using System.Xml;

namespace App.Xml.Interning {
	class InterningNameTable : XmlNameTable {
		NameTable nameTable;
		internal InterningNameTable() {
			nameTable=new NameTable();
		}

		internal string GetOrAdd(string name) {
			string existing=Get(name);
			// Get returns null for a name not yet stored, and only then is Add called.
			if (existing==null) return Add(name);
			return existing;
		}

		public override string Add(string name) { return nameTable.Add(name); }
		public override string Get(string name) { return nameTable.Get(name); }
		public override string Get(char[] array,int offset,int length) { return nameTable.Get(array,offset,length); }
		public override string Add(char[] array,int offset,int length) { return nameTable.Add(array,offset,length); }
	}
}
