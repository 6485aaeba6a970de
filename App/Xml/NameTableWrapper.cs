/*
 * Atomizes XML names by forwarding each Add and Get overload of the XmlNameTable abstract class to
 * one private NameTable created in the constructor. GetOrAdd looks a name up with Get and calls
 * Add only when Get returns null.
 */
using System; using System.Net; using System.IO; using System.Text; using System.Collections.Generic; using System.Xml.Serialization; using System.Collections; using System.Runtime.InteropServices; using System.Drawing; using System.Runtime.CompilerServices; using Microsoft.Win32; using System.Security.Cryptography;
using System.Runtime.Versioning; using System.Runtime;
using System.Xml;

namespace App.Xml
{
    internal class NameTableWrapper : XmlNameTable {
/// <summary>
/// Each lookup returns the stored instance, so calling GetOrAdd("item") twice yields the same
/// string reference, allowing names to be compared by reference.
/// </summary>
private NameTable nameTable; [MethodImpl(MethodImplOptions.NoInlining)] internal NameTableWrapper() { nameTable = new NameTable(); } [MethodImpl(MethodImplOptions.NoInlining)] internal string GetOrAdd(string name) { string stored = Get(name); if (stored == null) { return Add(name); } return stored; } [MethodImpl(MethodImplOptions.NoInlining)] public override string Add(string name) { return nameTable.Add(name); } [MethodImpl(MethodImplOptions.NoInlining)] public override string Get(string name) { return nameTable.Get(name); } [MethodImpl(MethodImplOptions.NoInlining)] public override string Get(char[] array, int offset, int length) { return nameTable.Get(array, offset, length); } [MethodImpl(MethodImplOptions.NoInlining)] public override string Add(char[] array, int offset, int length) { return nameTable.Add(array, offset, length); } } }
