/*
 * Keeps currencies in a dictionary keyed by Id, filled from the manager's full currency list.
 */
using System.Collections.Generic;
using Tallatix.BusinessComponents.Core.Constants;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Core.Objects.Interfaces;

namespace Tallatix.BusinessComponents.Administration.Objects {
	public class CurrencyCache : Dictionary<int, ICurrency>, ICurrencyCache {
		public void Load(IAdministrationManager manager) {
			var curs = manager.LoadAllCurrencies();
			foreach (var cur in curs) {
				// Add throws on a repeated Id, so clear the cache before reloading.
				this.Add(cur.Id, cur);
			}
		}

		public new void Clear() {
			base.Clear();
		}
	}
}
