// Own code: the client of the product's installation service (a Windows service), as far as its callers use it (091).
using System;
using System.Collections.Generic;
using Valvavel.InstallationService.Common;

namespace Valvavel.InstallationService.Client
{
    public interface IInstallationServiceClient
    {
        Version GetInstalledVersion(string productId);

        IList<IUpdate> GetAvailableUpdatesToInstall();

        IList<PotentialUpdate> GetPotentialUpdates();
    }
}
