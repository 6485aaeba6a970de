/*
 * Dictionary from currency id to ICurrency, filled by Load from an IAdministrationManager.
 */
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Cache für Currency-Objekte.
    /// </summary>
    public interface ICurrencyCache : IDictionary<int, ICurrency>
    {
        void Load(IAdministrationManager manager);
    }
}
