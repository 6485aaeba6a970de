// Own code: the error of a backup session that could not be started (thrown by the worker, caught by the
// connecting state), written from its callers.
using System;
using System.Runtime.Serialization;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager
{
    [Serializable]
    public class PelneLiaException : Exception
    {
        public PelneLiaException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected PelneLiaException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
