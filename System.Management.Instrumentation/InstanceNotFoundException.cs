// Mono's System.Core lacks this class of the .NET Framework, so 063's ElsterNotFoundException, which derives from it,
// would not load under Mono. The same class, built into Library, takes its place (Library's own copy wins over the
// reference assembly's).
using System;
using System.Runtime.Serialization;

namespace System.Management.Instrumentation
{
    [Serializable]
    public class InstanceNotFoundException : SystemException
    {
        public InstanceNotFoundException()
        {
        }

        public InstanceNotFoundException(string message)
            : base(message)
        {
        }

        public InstanceNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected InstanceNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
