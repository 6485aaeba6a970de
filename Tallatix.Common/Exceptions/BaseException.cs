using System;
using System.Runtime.Serialization;

namespace Tallatix.Common.Exceptions
{
    /// <summary>
    /// Base of the product's own exceptions.
    /// </summary>
    [Serializable]
    public class BaseException : Exception
    {
        public BaseException()
        {
        }

        public BaseException(string message)
            : base(message)
        {
        }

        public BaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
