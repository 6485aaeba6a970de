/*
 * Carries a property change event: the store, the property, and an EventType translated from file
 * system change kinds.
 */
using System;
using System.IO;

namespace Lannetra.Components.PropertyStore
{
	public class PropertyChangeEventArgs : EventArgs
	{
		#region Constructors

		internal PropertyChangeEventArgs(IPropertyStore propertyStore, IProperty property, WatcherChangeTypes changeType)
		{
			PropertyStore = propertyStore;
			Property = property;

			// Only Created, Changed and Deleted are mapped; any other value, such as Renamed,
			// leaves EventType at its default, Created.
			switch (changeType)
			{
				case WatcherChangeTypes.Created:
					EventType = EventType.Created;
					break;

				case WatcherChangeTypes.Changed:
					EventType = EventType.Changed;
					break;

				case WatcherChangeTypes.Deleted:
					EventType = EventType.Deleted;
					break;
			}
		}

		#endregion

		#region Properties

		public IPropertyStore PropertyStore { get; private set; }
		public IProperty Property { get; private set; }
		public EventType EventType { get; private set; }

		#endregion
	}
}
