/*
 * Passes every lookup and addition to one inner System.Xml NameTable, so equal names resolve to
 * one shared string instance.
 */
using System.Runtime.CompilerServices;
using System.Xml;
namespace App.XmlNames {
	class InternedNameTable:XmlNameTable {
		XmlNameTable innerTable;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InternedNameTable() {
			innerTable=new NameTable();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetOrAdd(string key) {
			string existing=Get(key);
			if (existing==null) {
				return Add(key);
			}
			return existing;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(string key) {
			return innerTable.Add(key);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(string key) {
			return innerTable.Get(key);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Get(char[] key,int start,int length) {
			return innerTable.Get(key,start,length);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Add(char[] key,int start,int length) {
			return innerTable.Add(key,start,length);
		}
	}
}
