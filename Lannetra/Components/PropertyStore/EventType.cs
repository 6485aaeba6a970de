/*
 * Lists the change kinds reported for a property: created, changed and deleted.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore
{
	[ComVisible(true)]
	[Guid("2DFD89F2-2A3A-44F9-A92F-FB5324CC8FAE")]
	public enum EventType
	{
		Created,
		Changed,
		Deleted
	}
}
