/*
 * Exception that keeps the given message and calls ErrorReporter.Report once for each
 * construction, after the base constructor runs.
 */
using System;

namespace Faults
{
    internal class MessageException : ApplicationException
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MessageException( string message ) : base( message ) { ErrorReporter.Report(); }
    }
}
