using System;

namespace Lannetra.Components.PropertyStore
{
	/// <summary>
	/// Represent a property in a property store
	/// </summary>
	public interface IProperty
	{
		#region Events

		/// <summary>
		/// Occurs when the property is created, changed, or deleted.
		/// </summary>
		event EventHandler<PropertyChangeEventArgs> PropertyChanged;

		#endregion

		/// <summary>
		/// Gets the name of property
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Property type
		/// </summary>
		Type PropertyType { get; }

		/// <summary>
		/// Gets a value indicating if the property was created or deleted.
		/// </summary>
		bool Valid { get; }

		#region Set Value

		/// <summary>
		/// Sets the boolean value of the property
		/// </summary>
		/// <param name="path">Optional path</param>
		/// <param name="value">the new value of the property</param>
		/// <returns>true on success or false on failure</returns>
		bool SetValue(string path, bool value);

		/// <summary>
		/// Sets the integer value of the property
		/// </summary>
		/// <param name="path">Optional path</param>
		/// <param name="value">the new value of the property</param>
		/// <returns>true on success or false on failure</returns>
		bool SetValue(string path, int value);

		/// <summary>
		/// Sets the string value of the property
		/// </summary>
		/// <param name="path">Optional path</param>
		/// <param name="value">the new value of the property</param>
		/// <returns>true on success or false on failure</returns>
		bool SetValue(string path, string value);

		/// <summary>
		/// Sets the version value of the property
		/// </summary>
		/// <param name="path">Optional path</param>
		/// <param name="value">the new value of the property</param>
		/// <returns>true on success or false on failure</returns>
		bool SetValue(string path, Version value);

		/// <summary>
		/// Sets the property value
		/// </summary>
		/// <param name="value">the new value of the property</param>
		/// <returns>true on success or false on failure</returns>
		bool SetValue(PropertyValue value);

		#endregion

		#region Get Value

		/// <summary>
		/// Load the property value
		/// </summary>
		/// <returns>the value of the property otherwise <c>null</c></returns>
		PropertyValue GetValue();

		/// <summary>
		/// Loads the property value identified by the path
		/// </summary>
		/// <param name="path">path to load</param>
		/// <returns>the value of the property otherwise <c>null</c></returns>
		PropertyValue GetValue(string path);

		/// <summary>
		/// Load the aggregated property value
		/// </summary>
		/// <returns>the aggregated value of the property otherwise <c>null</c></returns>
		PropertyValue GetAggregatedValue();

		/// <summary>
		/// Loads the aggregated property value identified by the path
		/// </summary>
		/// <returns>the aggregated value of the property otherwise <c>null</c></returns>
		PropertyValue GetAggregatedValue(string path);

		#endregion

		/// <summary>
		/// Deletes the property values
		/// </summary>
		/// <returns>true on success otherwise <c>false</c></returns>
		bool DeleteValue();

		/// <summary>
		/// Deletes the property values identified by the path
		/// </summary>
		/// <returns>true on success otherwise <c>false</c></returns>
		bool DeleteValue(string path);

		/// <summary>
		/// Deletes the property
		/// </summary>
		/// <returns>true on success otherwise <c>false</c></returns>
		bool Delete();
	}
}
