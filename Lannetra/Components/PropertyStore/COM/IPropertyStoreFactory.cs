/*
 * Declares the COM factory contract for getting, creating by name and path, and closing named
 * property store instances.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore.COM
{
	[ComVisible(true)]
	[Guid("2DFD8901-2A3A-44F9-A92F-FB5324CC8FAE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPropertyStoreFactory
	{
		IPropertyStore GetInstance(string name);
		IPropertyStore CreateInstance(string name, string path);
		void CloseInstance(string name);
	}
}
