/*
 * Holds one immutable property value together with its path, description, expiry, modification
 * time, machine and user. The abstract base holds the metadata, exposes it through the
 * IPropertyValue interface, and converts to and from bool, int, string and Version.
 * PropertyValueT<T> holds the typed value. Aggregate combines two values of the same type and is
 * used when a document merges several stored entries into one result.
 */
using System;
using System.Globalization;
using Lannetra.Components.PropertyStore.COM;

namespace Lannetra.Components.PropertyStore
{
	public abstract class PropertyValue : IPropertyValue
	{
		PropertyType IPropertyValue.Type
		{
			get { return Extensions.GetPropertyTypeFromType(PropertyType); }
		}
		object IPropertyValue.Value
		{
			get { return Value; }
		}
		string IPropertyValue.Path
		{
			get { return Path; }
		}
		string IPropertyValue.Description
		{
			get { return Description; }
		}
		DateTime IPropertyValue.Expired
		{
			// The interface date is not nullable, so "no expiry" is reported as DateTime(1,1,1).
			get { return Expired == null ? new DateTime(1, 1, 1) : Expired.Value; }
		}
		DateTime IPropertyValue.Modified
		{
			get { return Modified; }
		}
		string IPropertyValue.MachineName
		{
			get { return MachineName; }
		}
		string IPropertyValue.UserName
		{
			get { return UserName; }
		}

		/// <summary>
		/// An empty path is stored as null so it matches the root case. Missing metadata defaults
		/// to the current UTC time, machine name and user name.
		/// </summary>
		internal PropertyValue(string path, string description, DateTime? expired = null, DateTime? modified = null, string machineName = null, string userName = null)
		{
			Path = string.IsNullOrEmpty(path) ? null : path;
			Description = description;
			Expired = expired;
			Modified = modified.HasValue ? modified.Value : DateTime.UtcNow;
			MachineName = machineName ?? Environment.MachineName;
			UserName = userName ?? Environment.UserName;
		}

		public string Path { get; private set; }
		public string Description { get; private set; }
		public DateTime? Expired { get; private set; }
		public DateTime Modified { get; private set; }
		public string MachineName { get; private set; }
		public string UserName { get; private set; }

		public static implicit operator PropertyValue(bool value)
		{
			return Create(null, value);
		}

		public static implicit operator PropertyValue(int value)
		{
			return Create(null, value);
		}

		/// <summary>
		/// A null string gives a value whose Value is null, which PropertyDocument treats as
		/// deleting the property.
		/// </summary>
		public static implicit operator PropertyValue(string value)
		{
			return Create(null, value);
		}

		public static implicit operator PropertyValue(Version value)
		{
			return Create(null, value);
		}

		/// <summary>
		/// There is no conversion between types: an int-valued property cast to bool throws
		/// InvalidCastException, and null throws ArgumentNullException.
		/// </summary>
		public static implicit operator bool(PropertyValue value)
		{
			return ImplicitOperator<bool>(value);
		}

		public static implicit operator int(PropertyValue value)
		{
			return ImplicitOperator<int>(value);
		}

		public static implicit operator string(PropertyValue value)
		{
			return ImplicitOperator<string>(value);
		}

		public static implicit operator Version(PropertyValue value)
		{
			return ImplicitOperator<Version>(value);
		}

		/// <summary>
		/// The expiry is relative to now, so a one-hour TimeSpan becomes an absolute UTC time one
		/// hour ahead.
		/// </summary>
		public static PropertyValue Create(string path, bool value, string description = null, TimeSpan? expired = null)
		{
			return new PropertyValueT<bool>(path, value, description, expired == null ? (DateTime?) null : DateTime.UtcNow + expired);
		}

		public static PropertyValue Create(string path, int value, string description = null, TimeSpan? expired = null)
		{
			return new PropertyValueT<int>(path, value, description, expired == null ? (DateTime?) null : DateTime.UtcNow + expired);
		}

		public static PropertyValue Create(string path, string value, string description = null, TimeSpan? expired = null)
		{
			return new PropertyValueT<string>(path, value, description, expired == null ? (DateTime?) null : DateTime.UtcNow + expired);
		}

		public static PropertyValue Create(string path, Version value, string description = null, TimeSpan? expired = null)
		{
			return new PropertyValueT<Version>(path, value, description, expired == null ? (DateTime?) null : DateTime.UtcNow + expired);
		}

		private static T2 ImplicitOperator<T2>(PropertyValue value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			var t = value as PropertyValueT<T2>;
			if (t != null)
			{
				return t.ValueT;
			}
			throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, "Unable to cast from type '{0}' to '{1}'", value.PropertyType.Name, typeof(T2).Name));
		}

		public abstract Type PropertyType { get; }
		public abstract object Value { get; }
		internal abstract PropertyValue Aggregate(PropertyValue value);
	}

	public sealed class PropertyValueT<T> : PropertyValue
	{
		/// <summary>
		/// Leaves ValueT at default(T), with no description or expiry.
		/// </summary>
		internal PropertyValueT(string path)
			: base(path, null)
		{
		}

		internal PropertyValueT(string path, T value, string description, DateTime? expired)
			: base(path, description, expired)
		{
			ValueT = value;
		}

		internal PropertyValueT(string path, T value, string description, DateTime? expired, DateTime? modified, string machineName, string userName)
			: base(path, description, expired, modified, machineName, userName)
		{
			ValueT = value;
		}

		public override Type PropertyType
		{
			get { return typeof(T); }
		}

		public override object Value
		{
			get { return ValueT; }
		}

		public T ValueT { get; private set; }

		/// <summary>
		/// Expects value to carry the same T. The result has no path and new metadata, so the
		/// inputs' description, expiry, machine and user are dropped.
		/// </summary>
		internal override PropertyValue Aggregate(PropertyValue value)
		{
			switch (PropertyType.Name)
			{
				// With respect to boolean, true has to win!
				case "Boolean":
				{
					var t1 = this as PropertyValueT<bool>;
					var t2 = value as PropertyValueT<bool>;
					return PropertyValue.Create(null, t1.ValueT || t2.ValueT);
				}
				case "Int32":
				{
					var t1 = this as PropertyValueT<int>;
					var t2 = value as PropertyValueT<int>;
					return PropertyValue.Create(null, Math.Max(t1.ValueT, t2.ValueT));
				}
				case "String":
				{
					var t1 = this as PropertyValueT<string>;
					var t2 = value as PropertyValueT<string>;
					// Joins the two texts with a bar, so "a" and "b" give "a|b"; folding more
					// values adds one bar for each.
					return PropertyValue.Create(null, t1.ValueT + "|" + t2.ValueT);
				}
				case "Version":
				{
					var t1 = this as PropertyValueT<Version>;
					var t2 = value as PropertyValueT<Version>;
					// Keeps the larger version, so 1.2 and 1.10 give 1.10.
					return PropertyValue.Create(null, t1.ValueT < t2.ValueT ? t2.ValueT : t1.ValueT);
				}
				default:
					return null;
			}
		}
	}
}
