/*
 * Keeps typed property values in an XML document whose root "ps" records the one value type for
 * the whole document in its dt:dt attribute. Each property lives at an element path below the root
 * as a ps:data element with value, description, expired, modified, machine and user children.
 * Every read and write first purges expired entries. Plain reads return the data at one path,
 * while aggregated reads combine every matching data element through PropertyValue.Aggregate.
 * Writing a value whose Value is null deletes the property and prunes path elements that are left
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Lannetra.Components.PropertyStore
{
	static class PropertyDocument
	{
		/// <summary>
		/// A fixed culture for date parsing and formatting, so the stored text does not depend on
		/// the machine's locale.
		/// </summary>
		static readonly CultureInfo Culture = CultureInfo.GetCultureInfo("en-US");

		internal static XDocument CreateEmptyDocument(Type type)
		{
			var root = new XElement("ps",
				new XAttribute("version", 1),
				new XAttribute(XNamespace.Xmlns + "ps", PropertyNamespaces.NsPs.NamespaceName),
				new XAttribute(XNamespace.Xmlns + "dt", PropertyNamespaces.NsDt.NamespaceName),
				new XAttribute(PropertyNamespaces.NsDt + "dt", type.Name)
				);
			return new XDocument(new XDeclaration("1.0", "UTF-16", null), root);
		}

		/// <summary>
		/// Only the four type names written by CreateEmptyDocument for bool, int, string and
		/// Version are accepted; any other name throws.
		/// </summary>
		internal static Type GetTypeFromDocument(XDocument document)
		{
			string sType = document.Root.Attribute(PropertyNamespaces.NsDt + "dt").Value;
			switch (sType)
			{
				case "Boolean":
					return typeof(bool);
				case "Int32":
					return typeof(int);
				case "String":
					return typeof(string);
				case "Version":
					return typeof(Version);
				default:
					throw new ArgumentException("invalid type!");
			}
		}

		internal static PropertyValue ReadProperty(XDocument document, string xpath)
		{
			DeleteExpiredProperties(document);

			PropertyName.CheckPath(xpath);
			// A null path means the property stored directly on the root.
			XElement root = xpath == null ? document.Root : document.Root.XPathSelectElement(xpath);
			if (root != null)
			{
				Type type = GetTypeFromDocument(document);

				XElement data = root.Element(PropertyNamespaces.NsPs + "data");
				if (data != null)
				{
					return CreatePropertyValue(type, data);
				}
			}
			return null;
		}

		internal static PropertyValue ReadAggregatedProperty(XDocument document, string xpath)
		{
			DeleteExpiredProperties(document);

			// When a pattern comes back, it filters which element names take part in the
			// aggregation below.
			Regex re = PropertyName.CheckPath(ref xpath);
			XElement root = xpath == null ? document.Root : document.Root.XPathSelectElement(xpath);
			if (root != null)
			{
				return CreateAggregatedPropertyValue(GetTypeFromDocument(document), root, re);
			}
			return null;
		}

		/// <summary>
		/// Takes every ps:data with a value child anywhere below the element and folds them from
		/// left to right. For example, ints 3, 7 and 5 give Max(Max(3,7),5) = 7. With a pattern,
		/// only data whose parent is a strict descendant with a matching name count. An empty
		/// result gives null.
		/// </summary>
		static PropertyValue CreateAggregatedPropertyValue(Type type, XElement element, Regex re)
		{
			var q = from n in
						(from data in element.Descendants(PropertyNamespaces.NsPs + "data")
						 select new { data, value = data.Element("value") })
					where n.value != null &&
					      (re == null || element != n.data.Parent && re.IsMatch(n.data.Parent.Name.LocalName))
					select CreatePropertyValue(type, n.data);
			IList<PropertyValue> l = q as IList<PropertyValue> ?? q.ToList();
			if (l.Count() > 0)
			{
				return l.Aggregate((x, y) => x.Aggregate(y));
			}
			return null;
		}

		/// <summary>
		/// Returns null when there is no value child or the type is not one of the four. Dates that
		/// cannot be parsed stay null, so Modified falls back to the current UTC time in the
		/// PropertyValue constructor. Missing machine and user fall back to the current environment
		/// in the same way.
		/// </summary>
		static PropertyValue CreatePropertyValue(Type type, XElement data)
		{
			XElement value = data.Element("value");
			if (value != null)
			{
				XElement description = data.Element("description");
				XElement expired = data.Element("expired");
				XElement modified = data.Element("modified");
				XElement machine = data.Element("machine");
				XElement user = data.Element("user");

				DateTime? dtExpired = null;
				if (expired != null)
				{
					DateTime dt;
					if (DateTime.TryParse(expired.Value, Culture, DateTimeStyles.AdjustToUniversal, out dt))
					{
						dtExpired = dt;
					}
				}
				DateTime? dtModified = null;
				if (modified != null)
				{
					DateTime dt;
					if (DateTime.TryParse(modified.Value, Culture, DateTimeStyles.AdjustToUniversal, out dt))
					{
						dtModified = dt;
					}
				}
				switch (type.Name)
				{
					case "Boolean":
						// bool.Parse throws on any text other than true or false.
						return new PropertyValueT<bool>(null, bool.Parse(value.Value), description == null ? null : description.Value, dtExpired, dtModified, machine == null ? null : machine.Value, user == null ? null : user.Value);
					case "Int32":
						return new PropertyValueT<int>(null, int.Parse(value.Value, CultureInfo.InvariantCulture), description == null ? null : description.Value, dtExpired, dtModified, machine == null ? null : machine.Value, user == null ? null : user.Value);
					case "String":
						return new PropertyValueT<string>(null, value.Value, description == null ? null : description.Value, dtExpired, dtModified, machine == null ? null : machine.Value, user == null ? null : user.Value);
					case "Version":
						return new PropertyValueT<Version>(null, Version.Parse(value.Value), description == null ? null : description.Value, dtExpired, dtModified, machine == null ? null : machine.Value, user == null ? null : user.Value);
				}
			}
			return null;
		}

		internal static void CreateProperty(XDocument document, PropertyValue value)
		{
			Type type = GetTypeFromDocument(document);
			// The type check is skipped for a null Value, because a null value means deletion and
			// has no type to compare.
			if (value.Value != null && type != value.PropertyType)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Unable to cast from type '{0}' to '{1}'", type, value.PropertyType));
			}

			DeleteExpiredProperties(document);

			// For example, "a/b" becomes ["a","b"], one element level per segment.
			string[] xpath = value.Path == null ? null : value.Path.Split('/');
			CreateProperty(document.Root, xpath, value);
		}

		/// <summary>
		/// Walks down one path segment per call and creates missing elements only when there is a
		/// value to store. After the recursion returns, a deletion removes any segment element left
		/// without children, so empty branches disappear from the bottom up.
		/// </summary>
		static void CreateProperty(XElement element, string[] xpath, PropertyValue value)
		{
			if (xpath != null && xpath.Length > 0)
			{
				PropertyName.CheckPath(value.Path);

				string head = xpath[0];
				var remaining = new string[xpath.Length - 1];
				Array.Copy(xpath, 1, remaining, 0, xpath.Length - 1);

				XElement part = element.Element(head);
				if (part == null)
				{
					if (value.Value == null)
					{
						// Deleting under a path that does not exist has nothing to remove.
						return;
					}

					part = new XElement(head);
					element.Add(part);
				}
				CreateProperty(part, remaining, value);
				if (value.Value == null)
				{
					DeleteEmptyNode(part);
				}
			}
			else
			{
				CreateProperty(element, value);
			}
		}

		/// <summary>
		/// For a deletion the new data is null, and LINQ to XML ignores null content, so
		/// ReplaceWith only removes the old entry and AddFirst adds nothing.
		/// </summary>
		static void CreateProperty(XElement element, PropertyValue value)
		{
			XElement data = CreatePropertyData(value);
			XElement xOld = element.Element(PropertyNamespaces.NsPs + "data");
			if (xOld != null)
			{
				xOld.ReplaceWith(data);
			}
			else
			{
				// Adding data first keeps it ahead of any child path elements under the same node.
				element.AddFirst(data);
			}
		}

		static XElement CreatePropertyData(PropertyValue value)
		{
			if (value.Value != null)
			{
				// Null description or expiry children are ignored by the XElement constructor, so
				// they are left out. Dates use the round-trip "o" format so they parse back to the
				// same instant.
				return new XElement(PropertyNamespaces.NsPs + "data",
					new XElement("value", value.Value),
					value.Description == null ? null : new XElement("description", value.Description),
					value.Expired == null ? null : new XElement("expired", value.Expired.Value.ToString("o", Culture)),
					new XElement("modified", value.Modified.ToString("o", Culture)),
					new XElement("machine", value.MachineName),
					new XElement("user", value.UserName)
					);
			}
			return null;
		}

		static bool HasExpired(XElement element)
		{
			DateTime dt;
			DateTime utcNow = DateTime.UtcNow;
			// A date that cannot be parsed counts as not expired, so the entry is kept.
			if (DateTime.TryParse(element.Value, Culture, DateTimeStyles.AdjustToUniversal, out dt))
			{
				return dt < utcNow;
			}
			return false;
		}

		static void DeleteExpiredProperties(XDocument document)
		{
			var q = from n in
						(from data in document.Descendants(PropertyNamespaces.NsPs + "data")
						 select new { data, expired = data.Element("expired") })
					where n.expired != null && HasExpired(n.expired)
					select n.data;
			// ToArray takes a snapshot before anything is removed, because removing nodes while
			// the lazy Descendants query is running would disrupt it.
			foreach (XElement element in q.ToArray())
			{
				XElement parent = element.Parent;
				element.Remove();
				// Only the direct parent is pruned, and only if it is left with no child elements;
				// the root is never removed.
				if (parent != document.Root)
				{
					DeleteEmptyNode(parent);
				}
			}
		}

		static void DeleteEmptyNode(XElement part)
		{
			if (!part.HasElements)
			{
				part.Remove();
			}
		}
	}
}
