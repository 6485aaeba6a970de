/*
 * Declares an internal exception type whose single constructor passes its message string to
 * ApplicationException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
namespace Faults
{
	internal class GuardedException:ApplicationException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
public GuardedException(String c) : base(c) {}
	}
	
}
