/*
 * Declares the COM view of one stored property value: its type, boxed value and path, plus
 * description, expiry, modification time, machine and user.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore.COM
{
	[ComVisible(true)]
	[Guid("2DFD8905-2A3A-44F9-A92F-FB5324CC8FAE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPropertyValue
	{
		PropertyType Type { get; }
		object Value { get; }
		string Path { get; }
		string Description { get; }
		DateTime Expired { get; }
		DateTime Modified { get; }
		string MachineName { get; }
		string UserName { get; }
	}
}
