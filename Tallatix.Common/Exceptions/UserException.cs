using System;
using System.Runtime.Serialization;

namespace Tallatix.Common.Exceptions
{
    /// <summary>
    /// An error whose message is meant for the user; the developer message goes to the log.
    /// </summary>
    [Serializable]
    public class UserException : BaseException
    {
        public UserException(string message)
            : this(message, null, message)
        {
        }

        public UserException(string message, string source, string developerMessage)
            : base(message)
        {
            Source = source;
            DeveloperMessage = developerMessage;
        }

        protected UserException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public string DeveloperMessage { get; private set; }
    }
}
