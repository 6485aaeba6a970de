/*
 * Exception that carries only a message, passed unchanged to the ApplicationException base
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace Failures
{
    class MessageException : ApplicationException
    {
        #region Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageException(string message) : base(message)
        {
        }
        #endregion
    }
}
