/*
 * Defines an exception type that only carries a message to ApplicationException.
 */
using System;

namespace Errors 
{

    class PairException 
        : System.ApplicationException
    {
        public PairException(string message)
            : base(message) { }
    }
}
