/*
 * Loads the manager's country records into a dictionary keyed by each record's Id.
 */
using System.Collections.Generic;
using Tallatix.BusinessComponents.Core.Constants;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Core.Objects.Interfaces;

namespace Tallatix.BusinessComponents.Administration.Objects {
	public class CountryInfoCache : Dictionary<int, ICountryInfo>, ICountryInfoCache {
		public void Load(IAdministrationManager manager) {
			var countryInfos = manager.LoadCountryInfos();
			foreach (var countryInfo in countryInfos) {
				// Add throws on a repeated Id, including when Load runs twice without clearing.
				this.Add(countryInfo.Id, countryInfo);
			}
		}
	}
}
