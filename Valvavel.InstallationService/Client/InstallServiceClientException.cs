// Own code: the error of a call to the installation service, written from its callers (091, 127).
using System;

namespace Valvavel.InstallationService.Client
{
    [Serializable]
    public class InstallServiceClientException : Exception
    {
        public InstallServiceClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
