/*
 * Reads metadata attached to enum members. Each method finds the field for the value by its enum
 * name and returns the first DescriptionAttribute text or IdAttribute id on that field. It returns
 * an empty string when the value is null or the field has no such attribute.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace EBalanceData.Common
{
    public static class EnumExtension
    {
        public static string GetDescription(this Enum value)
        {
            if (value != null)
            {
                // Enum.GetName returns null for a value that matches no named member, such as a
                // combined flags value. ToString then yields digits or a comma-separated list,
                // which names no field, so the result is empty.
                FieldInfo fi = value.GetType().GetField(Enum.GetName(value.GetType(), value) ?? value.ToString());
                if (fi != null)
                {
                    object[] attributes = fi.GetCustomAttributes(typeof (DescriptionAttribute), true);
                    if (attributes.Length > 0)
                    {
                        return ((DescriptionAttribute) attributes[0]).Description;
                    }
                }
            }
            return string.Empty;
        }

        public static string GetId(this Enum value)
        {
            if (value != null)
            {
                FieldInfo fi = value.GetType().GetField(Enum.GetName(value.GetType(), value) ?? value.ToString());
                if (fi != null)
                {
                    object[] attributes = fi.GetCustomAttributes(typeof (IdAttribute), true);
                    if (attributes.Length > 0)
                    {
                        return ((IdAttribute) attributes[0]).Id;
                    }
                }
            }
            return string.Empty;
        }
    }
}
