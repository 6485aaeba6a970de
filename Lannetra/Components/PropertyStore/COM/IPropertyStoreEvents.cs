/*
 * Declares the delegate and the IDispatch-only source interface that COM clients implement to
 * receive store change events; the store and the property arrive as IDispatch objects along with
 * an EventType.
 */
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore.COM
{
	#region OnPropertyChanged Event Handler

	public delegate void OnPropertyChanged(object propertyStore, object property, EventType eventType);

	#endregion

	#region IPropertyStoreEvents

	[ComVisible(true)]
	[Guid("2DFD8903-2A3A-44F9-A92F-FB5324CC8FAE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPropertyStoreEvents
	{
		[DispId((int)Dispid.OnPropertyChanged)]
		void OnPropertyChanged(
			[In, MarshalAs(UnmanagedType.IDispatch)] object propertyStore,
			[In, MarshalAs(UnmanagedType.IDispatch)] object property,
			EventType eventType);
	}

	#endregion
}
