/*
 * Exception type derived from ApplicationException that only passes its message string to the base
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Errors
{
    internal class ProcessingException : ApplicationException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessingException(string message)
            : base(message)
        {
        }
    }
}
