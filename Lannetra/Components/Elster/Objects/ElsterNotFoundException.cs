/*
 * Signals that the Elster application is not installed and reuses InstanceNotFoundException as its
 * base. It also keeps its own copy of the message, which Description returns.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Management.Instrumentation;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    ///     Exception that indicates that Elster Application is not installed.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public class ElsterNotFoundException : InstanceNotFoundException
    {
        private readonly string _message;

        public ElsterNotFoundException(string message)
            : base(message)
        {
            _message = message;
        }

        /// <summary>
        /// With this constructor the field is never set, so Description returns null.
        /// </summary>
        public ElsterNotFoundException()
        {
        }

        public string Description
        {
            get { return _message; }
        }
    }
}
