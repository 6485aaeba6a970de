using System;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
	/// <summary>
	/// PropertyDescriptor for the ApplySort method used in the DisplayList.
	/// </summary>
	public class SortingDescriptor : PropertyDescriptor
	{
		/// <summary>
		/// Constructs a new instance of <see cref="SortingDescriptor"/>
		/// </summary>
		/// <param name="columnName"></param>
		public SortingDescriptor(string columnName)
			: base (columnName, null)
		{
		}

		#region PropertyDescriptor Methods

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override void SetValue(object component, object value)
		{
			return;
		}

		/// <summary>
		/// Carries only a column name for ApplySort; it reads and writes no value, and only Name
		/// holds anything useful.
		/// </summary>
		public override object GetValue(object component)
		{
			return null;
		}

		public override void ResetValue(object component)
		{
			return;
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		#endregion

		#region PropertyDescriptor Properties

		/// <summary>
		/// Null here and in PropertyType, so consumers get no type information from this
		/// descriptor.
		/// </summary>
		public override Type ComponentType
		{
			get { return null; }
		}

		public override Type PropertyType
		{
			get { return null; }
		}

		public override bool IsReadOnly
		{
			get { return true; }
		}

		#endregion
	}
}
