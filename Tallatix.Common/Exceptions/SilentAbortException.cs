using System;
using System.Runtime.Serialization;

namespace Tallatix.Common.Exceptions
{
    /// <summary>
    /// Ends an action that the user has already been told about (or that needs no message): callers catch it and
    /// show nothing.
    /// </summary>
    [Serializable]
    public class SilentAbortException : BaseException
    {
        public SilentAbortException()
            : base("The action was aborted.")
        {
        }

        public SilentAbortException(string message)
            : base(message)
        {
        }

        protected SilentAbortException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
