/*
 * Supplies converters for the persistence runtime's IPropertyColumnTypeConverter:
 * ConvertColumnToProperty maps a database value to the property value, and ConvertPropertyToColumn
 * maps it back. Most read converters replace a null column with a default (0, false, zero, empty
 * string, min or max date). Most write converters pass the value through or only change its type,
 * so a null read is usually stored back as that default rather than as null.
 */
using System;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.Core.Objects
{
	public class NullableIntToInt : IPropertyColumnTypeConverter
	{
		#region IPropertyColumnTypeConverter Members

		public object ConvertColumnToProperty(object columnValue)
		{
			if (columnValue == null)
			{
				// The zero is returned boxed as an int, so the property receives Int32 zero.
				return 0;
			}
			else
			{
				return columnValue;
			}
		}

		public object ConvertPropertyToColumn(object propertyValue)
		{
			return propertyValue;
		}

		#endregion

	}

	public class NullableIntToBool : IPropertyColumnTypeConverter
	{

		#region IPropertyColumnTypeConverter Members

		public object ConvertColumnToProperty(object columnValue)
		{
			if (columnValue == null)
			{
				return false;
			}
			else
			{
				// Any nonzero number becomes true, and zero becomes false.
				return Convert.ToBoolean(columnValue);
			}
		}

		public object ConvertPropertyToColumn(object propertyValue)
		{
			// true is written as 1 and false as 0; a null property also yields 0.
			return Convert.ToInt32(propertyValue);
		}

		#endregion

	}

    public class NullableIntToDecimal : IPropertyColumnTypeConverter
    {

        #region IPropertyColumnTypeConverter Members

        public object ConvertColumnToProperty(object columnValue)
        {
            if (columnValue == null)
            {
                return decimal.Zero;
            }
            else
            {
                return Convert.ToDecimal(columnValue);
            }
        }

        public object ConvertPropertyToColumn(object propertyValue)
        {
            // Convert.ToInt32 rounds to the nearest integer with ties to even, e.g. 2.5m becomes 2
            // and 3.5m becomes 4; values outside the Int32 range throw OverflowException.
            return Convert.ToInt32(propertyValue);
        }

        #endregion

    }

    public class NullableStringToString : IPropertyColumnTypeConverter
    {
        #region IPropertyColumnTypeConverter Members

        public object ConvertColumnToProperty(object columnValue)
        {
            if (columnValue == null)
            {
                return "";
            }
            else
            {
                return columnValue;
            }
        }

        public object ConvertPropertyToColumn(object propertyValue)
        {
            return propertyValue;
        }

        #endregion
	}

	public class NullableDateToDate : IPropertyColumnTypeConverter
    {
		#region IPropertyColumnTypeConverter Members

        public object ConvertColumnToProperty(object columnValue)
		{
			if (columnValue == null)
			{
				// MinValue stands for a missing date on read, but the write side passes it on
				// unchanged, so it is stored as that date and not as null.
				return DateTime.MinValue;
			}
			else
			{
				return columnValue;
			}
		}

        public object ConvertPropertyToColumn(object propertyValue)
		{
			return propertyValue;
		}

		#endregion
	}

	public class NullableDateToMaxDate : IPropertyColumnTypeConverter
    {

        #region IPropertyColumnTypeConverter Members

        public object ConvertColumnToProperty(object columnValue)
        {
            if (columnValue == null)
            {
                return DateTime.MaxValue;
            }
            else
            {
                return columnValue;
            }
        }

        public object ConvertPropertyToColumn(object propertyValue)
        {
            // Reverses the read mapping: a property equal to DateTime.MaxValue is written as null,
            // so a null column round-trips as null.
            if (object.Equals(propertyValue, DateTime.MaxValue))
            {
                return null;
            }
            else
            {
                return propertyValue;
            }
        }

        #endregion
	}

	public class NullableDoubleToDouble : IPropertyColumnTypeConverter
	{
		#region IPropertyColumnTypeConverter Members

		public object ConvertColumnToProperty(object columnValue)
		{
			if (columnValue == null)
			{
				return 0D;
			}
			else
			{
				return columnValue;
			}
		}

		public object ConvertPropertyToColumn(object propertyValue)
		{
			return propertyValue;
		}

		#endregion
	}

	public class NullableDoubleToDecimal : IPropertyColumnTypeConverter
    {
       #region IPropertyColumnTypeConverter Members

        public object ConvertColumnToProperty(object columnValue)
        {
            if (columnValue == null)
            {
                return decimal.Zero;
            }
            else
            {
                // Convert.ToDecimal on a double keeps at most 15 significant digits and throws
                // OverflowException for NaN or infinity.
                return Convert.ToDecimal(columnValue);
            }
        }

        public object ConvertPropertyToColumn(object propertyValue)
        {
            return Convert.ToDouble(propertyValue);
        }

        #endregion
    }

	public class NegateBoolTypeConverter : IPropertyColumnTypeConverter
	{
		#region IPropertyColumnTypeConverter Members

		public object ConvertColumnToProperty(object columnValue)
		{
			// Unlike the other converters, null passes through unchanged in both directions and
			// only non-null values are inverted, e.g. a column value of 1 reads as false and a
			// property value of false writes true.
			if (columnValue == null)
			{
				return null;
			}
			else
			{
				return !Convert.ToBoolean(columnValue);
			}
		}

		public object ConvertPropertyToColumn(object propertyValue)
		{
			if (propertyValue == null)
			{
				return null;
			}
			else
			{
				return !Convert.ToBoolean(propertyValue);
			}
		}

		#endregion
	}
}
