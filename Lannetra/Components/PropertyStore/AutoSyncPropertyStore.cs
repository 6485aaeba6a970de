/*
 * Reads and writes the auto-sync flags and the sync-in-progress markers in one property store
 * named "AutoSync". Initialize must run first: it creates the shared static store, and until then
 * every other method does nothing or returns None. IsAutoSyncAllowed reads one boolean property
 * per flag and combines the true ones into a flag set. The two SyncInProgress methods keep a
 * single boolean or text property up to date and write it only when the stored value differs.
 */
using System;
using Lannetra.Components.PropertyStore.COM;

// ReSharper disable CheckNamespace
namespace Lannetra.Components.PropertyStore
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// supports setting property values
	/// </summary>
	public static class AutoSyncPropertyStore
	{
		/// <summary>
		/// Each member except None is a distinct bit, so any mix of permissions fits in one value.
		/// </summary>
		[Flags]
		public enum AutoSyncPropertyNames
		{
			None = 0,
			Backup = 1 << 0,
			Restore = 1 << 1,
			Update = 1 << 2,
			Transfer = 1 << 3,
			MobileMode = 1 << 4,
			Import = 1 << 5
		}

		public enum SyncInProgressPropertyName
		{
			SyncInProgressBool,
			SyncInProgressText
		}

		public const string Name = "AutoSync";

		/// <summary>
		/// Stays null until Initialize is called, and every method checks this before use.
		/// </summary>
		private static IPropertyStore _propertyStore;

		/// <summary>
		/// Initializes the property store.
		/// </summary>
		/// <param name="path">The path to the file the property store shall be saved in. Use e.g. "PROJECTDIR/propertystore.xml".</param>
		public static void Initialize(string path)
		{
			_propertyStore = PropertyStoreFactory.CreateInstance(Name, path);
		}

		/// <summary>
		/// Looks up a property named after each flag, for example "Backup", and ORs in the flags
		/// whose stored value is a boolean true. For example, Backup and Update set to true give 1
		/// | 4 = 5. Missing, non-boolean or false properties add nothing.
		/// </summary>
		public static AutoSyncPropertyNames IsAutoSyncAllowed()
		{
			AutoSyncPropertyNames autoSyncAllowed = AutoSyncPropertyNames.None;
			if (_propertyStore != null)
			{
				foreach (AutoSyncPropertyNames propertyName in Enum.GetValues(typeof(AutoSyncPropertyNames)))
				{
					// None is 0, so OR-ing it would change nothing.
					if (propertyName != AutoSyncPropertyNames.None)
					{
						IProperty property = _propertyStore.GetProperty(propertyName.ToString());
						if (property != null)
						{
							PropertyValue value = property.GetValue();
							if (value != null && value.PropertyType == typeof (bool) && (bool) value)
							{
								autoSyncAllowed |= propertyName;
							}
						}
					}
				}
			}
			return autoSyncAllowed;
		}

		public static void SyncInProgressBool(bool inProgress)
		{
			if (_propertyStore != null)
			{
				IProperty property = _propertyStore.GetOrCreateProperty(SyncInProgressPropertyName.SyncInProgressBool, inProgress);
				if (property != null)
				{
					PropertyValue value = property.GetValue();
					// Writing only on a change keeps an unchanged value from being saved again.
					if (value != null && value.PropertyType == typeof (bool) && (bool) value != inProgress)
					{
						property.SetValue(inProgress);
					}
				}
			}
		}

		public static void SyncInProgressText(string hint)
		{
			if (_propertyStore != null)
			{
				IProperty property = _propertyStore.GetOrCreateProperty(SyncInProgressPropertyName.SyncInProgressText, hint);
				if (property != null)
				{
					PropertyValue value = property.GetValue();
					if (value != null && value.PropertyType == typeof (string) && (string) value != hint)
					{
						property.SetValue(hint);
					}
				}
			}
		}
	}
}
