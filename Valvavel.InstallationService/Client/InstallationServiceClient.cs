// Own code: the client of the installation service. The service is a Windows service that installs the product's
// updates; it is not on this machine, so every call fails as the client's calls fail when the service does not answer.
using System;
using System.Collections.Generic;
using Valvavel.InstallationService.Common;

namespace Valvavel.InstallationService.Client
{
    public class InstallationServiceClient : IInstallationServiceClient
    {
        public Version GetInstalledVersion(string productId)
        {
            throw NotReachable();
        }

        public IList<IUpdate> GetAvailableUpdatesToInstall()
        {
            throw NotReachable();
        }

        public IList<PotentialUpdate> GetPotentialUpdates()
        {
            throw NotReachable();
        }

        private static InstallServiceClientException NotReachable()
        {
            return new InstallServiceClientException("The installation service is not running.", null);
        }
    }
}
