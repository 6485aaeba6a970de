/*
 * Enumerates the storage kinds for company data.
 */
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.LxInformationService.Resources.Data
{
    public enum CompanyDataStorageType
    {
        InMemory,
        JsonFile,
        PropertyStore
    }
}
