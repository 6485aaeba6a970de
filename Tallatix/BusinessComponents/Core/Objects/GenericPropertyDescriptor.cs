/*
 * Exposes one IGenericPropertyDef as a PropertyDescriptor so that property grids and similar
 * components can show and edit it. Every member reads or writes the definition itself, and the
 * component argument plays no part. Booleans appear as the strings "Ja" and "Nein", and
 * enumerations appear as localized names looked up through EnumItemCollection; SetValue turns
 * those strings back into stored values. PropertyType matches these display forms. The constructor
 * takes its name from LocalizedName, attaches GenericTypeConverter and the category "Kennzeichen",
 * and throws on a null definition.
 */
using System;
using System.ComponentModel;
namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// GenericPropertyDescriptor.
    /// </summary>
    public class GenericPropertyDescriptor:PropertyDescriptor
    {
        #region Fields
        /// <summary>
        /// The wrapped definition, set once by the constructor and non-null from then on; it
        /// supplies the type, value and read-only flag for every member.
        /// </summary>
        private IGenericPropertyDef _genericPropertyDef;

        /// <summary>
        /// Per-type messages returned by ErrorMessage; several of them share the same text.
        /// </summary>
        const string BooleanErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string DateErrorMessage = "Das eingegebene Datum ist ungültig.";
        const string DecimalErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string EnumErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string IntegerErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string StringErrorMessage = "Die eingegebene Zeichenfolge ist fehlerhaft.";
        #endregion

        /// <summary>
        /// Returns an errormessage for wrong properties.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                // Chooses the message by the definition's type; a type outside the six cases falls
                // through to the empty string below.
                switch (this._genericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        return BooleanErrorMessage;
                    case GenericPropertyType.DateTime:
                        return DateErrorMessage;
                    case GenericPropertyType.Decimal:
                        return DecimalErrorMessage;
                    case GenericPropertyType.Enumeration:
                        return EnumErrorMessage;
                    case GenericPropertyType.Int:
                        return IntegerErrorMessage;
                    case GenericPropertyType.String:
                        return StringErrorMessage;
                }
                return "";
            }
        }

        /// <summary>
        /// Returns the genericPropertyDef.
        /// </summary>
        public IGenericPropertyDef GenericPropertyDef
        {
            get { return _genericPropertyDef; }
        }

        /// <summary>
        /// Overwritten CanResetValue method.
        /// </summary>
        /// <param name="component">Component</param>
        /// <returns>bool</returns>
        public override bool CanResetValue(object component)
        {
            // Reports every component as resettable, whatever argument is passed.
            return true;
        }

        public override Type ComponentType
        {
            get 
            {
                // Returns a converter type for each definition type rather than a component type:
                // enumerations map to GenericTypeConverter, and any type not listed falls back to
                // StringConverter.
                switch (this.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        return typeof(BooleanConverter);
                    case GenericPropertyType.DateTime:
                        return typeof(DateTimeConverter);
                    case GenericPropertyType.Decimal:
                        return typeof(DecimalConverter);
                    case GenericPropertyType.Int:
                        return typeof(Int32Converter);
                    case GenericPropertyType.Enumeration:
                        return typeof(GenericTypeConverter);
                    case GenericPropertyType.String:
                        return typeof(StringConverter);
                    default:
                        return typeof(StringConverter);
                }

            }
        }

        /// <summary>
        /// Overwritten GetValue method.
        /// </summary>
        /// <param name="component">Component</param>
        /// <returns>value object</returns>
        public override object GetValue(object component)
        {
            // Example: a Boolean definition whose Value is true returns "Ja", and false returns
            // "Nein"; Value must hold a boxed bool for the cast to succeed.
            if (this.GenericPropertyDef.Type.Equals(GenericPropertyType.Boolean))
            {
                if((bool)_genericPropertyDef.Value)
                {
                    return "Ja";
                }
                else
                {
                    return "Nein";
                }
            }
            else if(this.GenericPropertyDef.Type.Equals(GenericPropertyType.Enumeration))
            {
                // Enumeration values are stored as int and returned as their localized name from
                // EnumList, which must be an EnumItemCollection for the call to run.
                return (this.GenericPropertyDef.EnumList as EnumItemCollection).GetLocalizedName((int)_genericPropertyDef.Value);
            }
            else
            {
                // Every other type returns the stored value unchanged.
                return this.GenericPropertyDef.Value;
            }
        }

        /// <summary>
        /// Overwritten IsReadOnly method.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                // The read-only state comes only from the definition, never from the component.
                return _genericPropertyDef.ReadOnly;
            }
        }

        public override Type PropertyType
        {
            get 
            {
                // Mirrors GetValue: Boolean and Enumeration report string because GetValue hands
                // them out as text, DateTime, Decimal and Int report their CLR types, and anything
                // else defaults to string.
                switch (this.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        return typeof(string);
                    case GenericPropertyType.DateTime:
                        return typeof(DateTime);
                    case GenericPropertyType.Decimal:
                        return typeof(decimal);
                    case GenericPropertyType.Int:
                        return typeof(int);
                    case GenericPropertyType.Enumeration:
                        return typeof(string);
                    case GenericPropertyType.String:
                        return typeof(string);
                    default:
                        return typeof(string);
                }
            }
        }

        /// <summary>
        /// Overwritten ResetValue method.
        /// </summary>
        /// <param name="component">Component</param>
        public override void ResetValue(object component)
        {
            // Nothing implemented.
        }

        /// <summary>
        /// Overwritten SetValue method.
        /// </summary>
        /// <param name="component">Component</param>
        /// <param name="value">Value</param>
        public override void SetValue(object component, object value)
        {
            // The value is read as a string for the Enumeration and Boolean branches, which undo
            // the GetValue conversion; other types store the raw value as given.
            string v = value as string;
            if(this.GenericPropertyDef.Type.Equals(GenericPropertyType.Enumeration))
            {
                // Maps a localized name back to its stored value, the reverse of the lookup in
                // GetValue; for example, the name GetValue produced for 3 stores 3 again.
                this.GenericPropertyDef.Value = (this.GenericPropertyDef.EnumList as EnumItemCollection).GetValue(v);
            }
            else if (this.GenericPropertyDef.Type.Equals(GenericPropertyType.Boolean))
            {
                // Only the exact string "Ja" stores true; any other string, including "ja" or
                // "Yes", stores false.
                _genericPropertyDef.Value = v.Equals("Ja"); 
            }
            else
            {
                this.GenericPropertyDef.Value = value;
            }
        }

        /// <summary>
        /// Overwritten ShouldSerializeValue method.
        /// </summary>
        /// <param name="component">Component</param>
        /// <returns>value.</returns>
        public override bool ShouldSerializeValue(object component)
        {
            // Returning false means the value is never marked as needing to be persisted.
            return false;
        }

        #region Constructor

        /// <summary>
        /// Constructor GenericPropertyDescriptor.
        /// </summary>
        /// <param name="propertyDef">Propertydef object.</param>
        public GenericPropertyDescriptor(IGenericPropertyDef propertyDef)
            : base(propertyDef != null? propertyDef.LocalizedName : string.Empty, new Attribute[] { new TypeConverterAttribute(typeof(GenericTypeConverter)), new CategoryAttribute("Kennzeichen") })
        {
            // The check runs after the base constructor call, which has already received
            // string.Empty as the name when propertyDef is null.
            if (propertyDef == null)
            {
                throw new ArgumentNullException("propertyDef");
            }
            _genericPropertyDef = propertyDef;
        }
        #endregion
    }
}
