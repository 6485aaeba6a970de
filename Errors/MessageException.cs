/*
 * Exception type that only carries a message, passed unchanged to ApplicationException.
 */
using System;
using System.Runtime.CompilerServices;
namespace Errors;

internal class MessageException : ApplicationException
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MessageException(string message)
        : base(message)
    {
    }
}
