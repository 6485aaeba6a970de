using System;

namespace Lannetra.Components.PropertyStore
{
	/// <summary>
	/// Represents a (file based) property store
	/// </summary>
	public interface IPropertyStore : IDisposable
	{
		#region Events

		/// <summary>
		/// Occurs when a property is created, changed, or deleted.
		/// </summary>
		event EventHandler<PropertyChangeEventArgs> PropertyChanged;

		#endregion

		/// <summary>
		/// Gets the name of property store
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the property identified by a name
		/// </summary>
		/// <param name="name">name of the property</param>
		/// <returns>the property</returns>
		IProperty GetProperty(string name);

		/// <summary>
		/// Gets the property identified by an enum
		/// </summary>
		/// <param name="name">name of the property</param>
		/// <returns>the property</returns>
		IProperty GetProperty(Enum name);

		/// <summary>
		/// Creates a property with the specified name and default value
		/// </summary>
		/// <param name="name">name of the property</param>
		/// <param name="defaultValue">default value of the property</param>
		/// <returns>the property</returns>
		IProperty CreateProperty(string name, PropertyValue defaultValue);

		/// <summary>
		/// Creates a property with the specified name and default value
		/// </summary>
		/// <param name="name">name of the property</param>
		/// <param name="defaultValue">default value of the property</param>
		/// <returns>the property</returns>
		IProperty CreateProperty(Enum name, PropertyValue defaultValue);

		/// <summary>
		/// Gets or creates a property with the specified name and default value
		/// </summary>
		/// <param name="name">name of the property</param>
		/// <param name="defaultValue">default value of the property</param>
		/// <returns>the property</returns>
		IProperty GetOrCreateProperty(string name, PropertyValue defaultValue);

		/// <summary>
		/// Gets or creates a property with the specified name and default value
		/// </summary>
		/// <param name="name">name of the property</param>
		/// <param name="defaultValue">default value of the property</param>
		/// <returns>the property</returns>
		IProperty GetOrCreateProperty(Enum name, PropertyValue defaultValue);
	}
}
