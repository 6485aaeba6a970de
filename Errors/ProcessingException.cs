using System;
using VELSAFEN.Net;

namespace Errors
{
    /// <summary>
    /// This class represents an error that carries a message: the bank's site rejected a request or answered in an
    /// unexpected form.
    /// </summary>
    class ProcessingException : ErrorTypes.BankErrorException
    {
        /// <summary>
        /// The message passes unchanged to the base exception and becomes its Message.
        /// </summary>
        public ProcessingException(string message) : base(message)
        {
        }

    }
}
