// Own code: an error that the service reports of the installation service, written from its callers (127).
using System;

namespace Valvavel.InstallationService.Common
{
    [Serializable]
    public class InstallationServiceException : Exception
    {
        public InstallationServiceException(string message)
            : base(message)
        {
        }
    }
}
