/*
 * Declares the COM face of a named property store and the dispatch id enum used for its change
 * event. The store hands out IProperty objects by name; each of the four value types has Create
 * and GetOrCreate methods, and each of those has a "2" form that takes a path, description and
 * expiry in seconds along with the initial value.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore.COM
{
	#region Dispid

	[ComVisible(true)]
	[Guid("2DFD89F1-2A3A-44F9-A92F-FB5324CC8FAE")]
	public enum Dispid
	{
		/// <summary>
		/// None takes 0, so OnPropertyChanged gets dispid 1, which IPropertyStoreEvents applies to
		/// its event method.
		/// </summary>
		None = 0,
		OnPropertyChanged
	}

	#endregion

	#region IPropertyStore

	[ComVisible(true)]
	[Guid("2DFD8902-2A3A-44F9-A92F-FB5324CC8FAE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPropertyStore
	{
		string Name { get; }

		IProperty GetProperty(string name);

		IProperty CreateBooleanProperty(string name, bool value);
		IProperty GetOrCreateBooleanProperty(string name, bool value);
		/// <summary>
		/// expiredInSeconds is an int count of seconds, unlike IPropertyValue.Expired, which is a
		/// DateTime.
		/// </summary>
		IProperty CreateBooleanProperty2(string name, string path, bool value, string description, int expiredInSeconds);
		IProperty GetOrCreateBooleanProperty2(string name, string path, bool value, string description, int expiredInSeconds);

		IProperty CreateIntProperty(string name, int value);
		IProperty GetOrCreateIntProperty(string name, int value);
		IProperty CreateIntProperty2(string name, string path, int value, string description, int expiredInSeconds);
		IProperty GetOrCreateIntProperty2(string name, string path, int value, string description, int expiredInSeconds);

		IProperty CreateStringProperty(string name, string value);
		IProperty GetOrCreateStringProperty(string name, string value);
		IProperty CreateStringProperty2(string name, string path, string value, string description, int expiredInSeconds);
		IProperty GetOrCreateStringProperty2(string name, string path, string value, string description, int expiredInSeconds);

		IProperty CreateVersionProperty(string name, string value);
		IProperty GetOrCreateVersionProperty(string name, string value);
		IProperty CreateVersionProperty2(string name, string path, string value, string description, int expiredInSeconds);
		IProperty GetOrCreateVersionProperty2(string name, string path, string value, string description, int expiredInSeconds);
	}

	#endregion
}
