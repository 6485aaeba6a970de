/*
 * Indexes reflected properties twice, by property name and by an attribute-supplied name, so the
 * same PropertyInfo can be looked up either way.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Tallatix.ApplicationFrame.Infrastructure.PF
{
	internal class PropertyInfoCollection
	{
		private Dictionary<string, PropertyInfo> _searchablePropName;
		private Dictionary<string, PropertyInfo> _searchableAttrName;

		public bool ContainsPropName(string propName)
		{
			return _searchablePropName.ContainsKey(propName);
		}
		public bool ContainsAttrName(string attrName)
		{
			return _searchableAttrName.ContainsKey(attrName);
		}

		/// <summary>
		/// Both keys must be new: Dictionary.Add throws ArgumentException on a duplicate attribute
		/// name or property name.
		/// </summary>
		public void Add(PropertyInfo propertyInfo, string attributeName)
		{
			_searchableAttrName.Add(attributeName, propertyInfo);
			_searchablePropName.Add(propertyInfo.Name, propertyInfo);
		}

		/// <summary>
		/// Both getters throw KeyNotFoundException for an unknown name, so callers check with
		/// ContainsPropName or ContainsAttrName first.
		/// </summary>
		public PropertyInfo GetByPropName(string propName)
		{
			return _searchablePropName[propName];
		}
		public PropertyInfo GetByAttrName(string attrName)
		{
			return _searchableAttrName[attrName];
		}

		public PropertyInfoCollection()
		{
			_searchablePropName = new Dictionary<string, PropertyInfo>();
			_searchableAttrName = new Dictionary<string, PropertyInfo>();
		}
	}
}
