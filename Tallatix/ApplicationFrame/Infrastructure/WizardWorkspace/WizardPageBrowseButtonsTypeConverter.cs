/*
 * Shows enum values in property grids by their Description attribute text and parses either that
 * text or the plain member name back into the enum.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
	public class WizardPageBrowseButtonsTypeConverter : EnumConverter
	{
		private Type _enumType;

		public WizardPageBrowseButtonsTypeConverter(Type type) : base(type)
		{
			_enumType = type;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// A value with no named member, such as a combined flags value, makes GetName return
			// null, and GetField then throws.
			DescriptionAttribute descriptionAttribution = 
                (DescriptionAttribute)Attribute.GetCustomAttribute(_enumType.GetField(Enum.GetName(_enumType, value)), typeof(DescriptionAttribute));

            if (descriptionAttribution != null)
				return descriptionAttribution.Description;

			return value.ToString();
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string input = value as string;

			FieldInfo[] fis = _enumType.GetFields();

			// Descriptions are checked first, in field order, with an exact case-sensitive match.
			foreach (FieldInfo fi in fis)
			{
				DescriptionAttribute descriptionAttribution = 
                    (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
              
				if(descriptionAttribution != null)
				{
					string checkValue = descriptionAttribution.Description;

                    if (checkValue != null && input.Equals(checkValue))
						return Enum.Parse(_enumType, fi.Name);
				}
			}

			// Without a matching description, the input is parsed as a member name; an unknown
			// name makes Enum.Parse throw.
			return Enum.Parse(_enumType, input);
		}
	}
}
