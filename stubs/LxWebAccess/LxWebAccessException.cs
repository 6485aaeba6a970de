// Part of the LxWebAccess stand-in (see LxWebAccess.cs): the exception of a failed web access, which 063's actuality
// check catches from the update service.
using System;

namespace Tallatix.Components.LxWebAccess
{
    public class LxWebAccessException : Exception
    {
        public LxWebAccessException(string message)
            : base(message)
        {
        }

        public LxWebAccessException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
