#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    ///     Exception that indicates that Elster data server produces an error during transmission.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public class ElsterDataServerException : Exception
    {
        private readonly string _message;
        private readonly int _param;

        public ElsterDataServerException()
        {
        }

        public ElsterDataServerException(string message)
            : base(message)
        {
            _message = message;
        }

        public ElsterDataServerException(string message, int param)
            : base(message)
        {
            _message = message;
            _param = param;
        }

        public string Description
        {
            get
            {
                // Only the first line is returned: for "A\r\nB" Description is "A". If the message
                // contains no CRLF, the whole message is returned.
                var index = _message == null ? -1 : _message.IndexOf("\r\n", StringComparison.Ordinal);
                // When the parameterless constructor was used, _message is null and null is
                // returned.
                return index < 0 ? _message : _message.Substring(0, index);
            }
        }

        public int ErrorCode
        {
            // This is zero unless the two-argument constructor supplied a value.
            get { return _param; }
        }
    }
}
