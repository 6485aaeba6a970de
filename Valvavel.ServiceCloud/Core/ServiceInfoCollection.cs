/*
 * Collects IServiceInfo entries in an ordinary generic list that also serves as an
 * IServiceInfoCollection.
 */
using System.Collections.Generic;

namespace Valvavel.ServiceCloud.Core
{
	class ServiceInfoCollection : List<IServiceInfo>, IServiceInfoCollection
	{
		public ServiceInfoCollection()
			: base()
		{
		}
	}
}
