using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore.COM
{
	/// <summary>
	/// COM entry point that forwards to the managed factory. A managed store that does not also
	/// implement the COM IPropertyStore reaches COM clients as null.
	/// </summary>
	[ProgId("Lannetra.Components.PropertyStore")]
	[ComVisible(true)]
	[Guid("2DFD89A0-2A3A-44F9-A92F-FB5324CC8FAE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPropertyStoreFactory))]
	public sealed class PropertyStoreFactory : IPropertyStoreFactory
	{
		#region Methodes

		IPropertyStore IPropertyStoreFactory.GetInstance(string name)
		{
			return Lannetra.Components.PropertyStore.PropertyStoreFactory.GetInstance(name) as IPropertyStore;
		}

		IPropertyStore IPropertyStoreFactory.CreateInstance(string name, string path)
		{
			return Lannetra.Components.PropertyStore.PropertyStoreFactory.CreateInstance(name, path) as IPropertyStore;
		}

		void IPropertyStoreFactory.CloseInstance(string name)
		{
			Lannetra.Components.PropertyStore.PropertyStoreFactory.CloseInstance(name);
		}

		#endregion
	}
}
