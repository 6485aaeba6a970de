/*
 * Dictionary from country id to ICountryInfo, filled by Load from an IAdministrationManager.
 */
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Cache für CountryInfo-Objekte.
    /// </summary>
    public interface ICountryInfoCache : IDictionary<int, ICountryInfo>
    {
        void Load(IAdministrationManager manager);
    }
}
