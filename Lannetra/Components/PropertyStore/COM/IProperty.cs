/*
 * Defines the COM-visible property contract: a type enum and a dual interface through which script
 * or native clients read, write and delete one stored property. Each setter, getter and value
 * delete comes as a plain method plus a "2" variant that adds a path and, for setters, a
 * description and an expiry in seconds.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore.COM
{
	#region PropertyType

	[ComVisible(true)]
	[Guid("2DFD89F3-2A3A-44F9-A92F-FB5324CC8FAE")]
	public enum PropertyType
	{
		/// <summary>
		/// None is 0, so Boolean through Version take the values 1 to 4 in declaration order.
		/// </summary>
		None = 0,
		Boolean,
		Int32,
		String,
		Version
	}

	#endregion

	#region IProperty

	[ComVisible(true)]
	[Guid("2DFD8904-2A3A-44F9-A92F-FB5324CC8FAE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IProperty
	{
		string Name { get; }
		PropertyType Type { get; }
		bool Valid { get; }

		#region Set Value

		bool SetBooleanValue(bool value);
		bool SetBooleanValue2(string path, bool value, string description, int expiredInSeconds);

		bool SetIntValue(int value);
		bool SetIntValue2(string path, int value, string description, int expiredInSeconds);

		bool SetStringValue(string value);
		bool SetStringValue2(string path, string value, string description, int expiredInSeconds);

		bool SetVersionValue(string value);
		bool SetVersionValue2(string path, string value, string description, int expiredInSeconds);

		#endregion

		#region Get Value

		IPropertyValue GetValue();
		IPropertyValue GetValue2(string path);

		IPropertyValue GetAggregatedValue();
		IPropertyValue GetAggregatedValue2(string path);

		#endregion

		bool DeleteValue();
		bool DeleteValue2(string path);

		bool Delete();
	}

	#endregion
}
