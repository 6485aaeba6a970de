/*
 * Exception type that carries only a message string, passed straight to ApplicationException.
 */
using System;

namespace Failures
{
	internal class MessageException : System.ApplicationException
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MessageException(string message) : base(message)
		{
		}
	}
}
