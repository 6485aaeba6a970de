using System;

namespace Errors
{
    /// <summary>
    /// This class represents an error that carries a message.
    /// </summary>
    class ProcessingException : ApplicationException
    {
        /// <summary>
        /// The message passes unchanged to the base exception and becomes its Message.
        /// </summary>
        public ProcessingException(string message) : base(message)
        {
        }

    }
}
