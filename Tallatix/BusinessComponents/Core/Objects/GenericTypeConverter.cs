/*
 * Acts as a TypeConverter whose answers depend on the property being edited: each override reads
 * GenericPropertyDef.Type from the GenericPropertyDescriptor held by the context and handles one
 * of six attribute types. DateTime, Decimal, Int and String requests go to a new
 * DateTimeConverter, DecimalConverter, Int32Converter or StringConverter. Boolean and Enumeration
 * get fixed answers, a closed list of display strings or the base TypeConverter defaults. The
 * class has no fields, so the descriptor in the context is the only input that changes its
 * answers. A null context always leads to a default answer and never to a descriptor lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Collections;
namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// GenericTypeConverter.
    /// </summary>
    public class GenericTypeConverter:TypeConverter
    {
        /// <summary>
        /// Every override in this class follows the same pattern: it reads the attribute type from
        /// the GenericPropertyDescriptor in the context and delegates to the matching framework
        /// converter. Boolean and enumeration use the base behaviour instead, because their values
        /// are handled as display strings.
        /// </summary>
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // For DateTime, Decimal, Int and String the answer comes from a framework converter
            // created for this one call; nothing is cached, so every query allocates a new
            // converter.
            if(context!=null)
            {
                // The "as" cast gives null when the context belongs to another descriptor, so the
                // switch then throws; this converter only works with GenericPropertyDescriptor
                // contexts.
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // The base TypeConverter answers false here, so a Boolean value has no
                            // child properties.
                            return base.GetPropertiesSupported(context);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            // The same context is passed on, so the DateTimeConverter sees the
                            // GenericPropertyDescriptor and not a descriptor of a real DateTime
                            // property.
                            return new DateTimeConverter().GetPropertiesSupported(context);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().GetPropertiesSupported(context);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().GetPropertiesSupported(context);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            // Enumeration is handled like Boolean: its value is a display string
                            // with no child properties.
                            return base.GetPropertiesSupported(context);
                        }
                    case GenericPropertyType.String:
                        {
                            return new StringConverter().GetPropertiesSupported(context);
                        }
                }
            }
            // Reached with a null context, or with an attribute type that has no case in the
            // switch.
            return base.GetPropertiesSupported(context);  
        }

        /// <summary>
        /// Keeps the same case split as GetPropertiesSupported; the two must agree, because a
        /// caller that is told properties are supported will then ask this method for them.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                // Each override repeats this cast and switch, so a new GenericPropertyType value
                // needs a case in every method; without one, that type quietly gets the fall-back
                // answer of each method.
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // The base TypeConverter returns null here, which matches the false
                            // that GetPropertiesSupported gives for Boolean.
                            return base.GetProperties(context, value, attributes);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            return new DateTimeConverter().GetProperties(context, value, attributes);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().GetProperties(context, value, attributes);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().GetProperties(context, value, attributes);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            // Returns null from the base class, in step with
                            // GetPropertiesSupported answering false for enumeration.
                            return base.GetProperties(context, value, attributes);
                        }
                    case GenericPropertyType.String:
                        {
                            return new StringConverter().GetProperties(context, value, attributes);
                        }
                }
            }
            return base.GetProperties(context, value, attributes);    
        }

        /// <summary>
        /// Delegates in the same pattern; for each type GetCreateInstanceSupported must give the
        /// matching answer, because under the TypeConverter contract callers ask it before calling
        /// this method.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // The base TypeConverter builds nothing from property values and
                            // returns null, so Boolean and enumeration values cannot be rebuilt
                            // this way.
                            return base.CreateInstance(context, propertyValues);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            return new DateTimeConverter().CreateInstance(context, propertyValues);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().CreateInstance(context, propertyValues);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().CreateInstance(context, propertyValues);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            return base.CreateInstance(context, propertyValues);
                        }
                    case GenericPropertyType.String:
                        {
                            return new StringConverter().CreateInstance(context, propertyValues);
                        }
                }
            }
            // With no context there is no descriptor to read, so the base default of null applies.
            return base.CreateInstance(context, propertyValues);       
        }

        /// <summary>
        /// The implementation of this method converts the specified value object to the specified type. 
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="culture">Culture.</param>
        /// <param name="value">The input value.</param>
        /// <param name="destinationType">The desired output type.</param>
        /// <returns> the converted object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // With a context, the value is converted by the converter for the attribute's own
            // type; without one, only the base TypeConverter rules apply.
            if(context!=null)
            {
                // Same cast as in the other overrides, so a context whose descriptor is of another
                // class fails here in the same way.
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // For a string destination the base conversion returns the value's own
                            // text, or an empty string for null, so a string value passes through
                            // unchanged; any other destination raises NotSupportedException.
                            return base.ConvertTo(context, culture, value, destinationType);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            return new DateTimeConverter().ConvertTo(context, culture, value, destinationType);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            // The culture is passed through, so the decimal separator follows it:
                            // with a German culture the value 1.5m becomes the text "1,5".
                            return new DecimalConverter().ConvertTo(context, culture, value, destinationType);
                        }
                    case GenericPropertyType.Int:
                        {
                            // Int32Converter formats with the given culture as well; the
                            // destination type decides whether a string or another form is
                            // produced.
                            return new Int32Converter().ConvertTo(context, culture, value, destinationType);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            return base.ConvertTo(context, culture, value, destinationType);
                        }
                    case GenericPropertyType.String:
                        {
                            // A String attribute is written out as its own text.
                            return new StringConverter().ConvertTo(context, culture, value, destinationType);
                        }
                }
            }
            // Without a context the base string rule above applies whatever the attribute type
            // would have been.
            return base.ConvertTo(context, culture, value, destinationType);
        }
        /// <summary>
        /// The implementation of this method converts the specified value object to the property's type. 
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="culture">Culture.</param>
        /// <param name="value">The input value.</param>
        /// <returns> the converted object.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if(context!=null)
            {
                // Unlike the other overrides, the cases here store their result and break, so
                // every non-throwing path returns through one point.
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                // Stays null for an attribute type that has no case, so ConvertFrom then returns
                // null instead of throwing.
                object retval = null;
                switch (g.GenericPropertyDef.Type)
                {
                    // The grid edits Boolean values as the strings "Ja" and "Nein"; the base
                    // conversion does not turn them into bool, and the descriptor's SetValue does
                    // that mapping.
                    case GenericPropertyType.Boolean:
                        {
                            // The value is handed to the base class unchanged; whatever it returns
                            // becomes retval.
                            retval = base.ConvertFrom(context, culture, value);
                            break;
                        }
                    case GenericPropertyType.DateTime:
                        {
                            // An empty or all-whitespace string gives DateTime.MinValue, not an
                            // error; other text is parsed with the date format of the given
                            // culture.
                            retval = new DateTimeConverter().ConvertFrom(context, culture, value);
                            break;
                        }
                    case GenericPropertyType.Decimal:
                        {
                            // Parsing uses the number format of the culture, so with a German
                            // culture the text "1,5" becomes 1.5m; text that does not parse makes
                            // the converter throw instead of giving null.
                            retval = new DecimalConverter().ConvertFrom(context, culture, value);
                            break;
                        }
                    case GenericPropertyType.Int:
                        {
                            // Non-numeric text, or text outside the Int32 range such as
                            // "3000000000", makes the converter throw; nothing here catches that
                            // exception.
                            retval = new Int32Converter().ConvertFrom(context, culture, value);
                            break;
                        }
                    // Enumeration input is the localized name; the descriptor's SetValue maps it
                    // back to the stored value.
                    case GenericPropertyType.Enumeration:
                        {
                            // The localized name is passed to the base class unchanged, in the
                            // same way as the Boolean case.
                            retval = base.ConvertFrom(context, culture, value);
                            break;
                        }
                    case GenericPropertyType.String:
                        {
                            // A string comes back as the same string and a null value as an empty
                            // string, so a String attribute never gets null from this branch.
                            retval = new StringConverter().ConvertFrom(context, culture, value);
                            break;
                        }
                }
                // Returning only after the switch is what lets the initial null reach the caller
                // for a type without a case.
                return retval;                

            }
            // The base conversion handles only an InstanceDescriptor value; anything else raises
            // NotSupportedException.
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Override.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="destinationType">Destination type.</param>
        /// <returns>true/false</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // The base answer is true only for a string destination, the one
                            // target that base.ConvertTo can produce for Boolean and enumeration
                            // values.
                            return base.CanConvertTo(context, destinationType);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            // The question goes to the converter that ConvertTo also uses for
                            // DateTime, so asking and converting give consistent results.
                            return new DateTimeConverter().CanConvertTo(context, destinationType);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().CanConvertTo(context, destinationType);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().CanConvertTo(context, destinationType);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            // Same base rule as Boolean: only string is reported as a destination.
                            return base.CanConvertTo(context, destinationType);
                        }
                    case GenericPropertyType.String:
                        {
                            return new StringConverter().CanConvertTo(context, destinationType);
                        }
                }
            }
            // A null context or an unlisted type falls back to the base rule, true only for
            // string.
            return base.CanConvertTo(context, destinationType);
        }
        
        /// <summary>
        /// Override.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="sourceType">sourceType.</param>
        /// <returns>true/false</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // The base answer is true only when the source type is
                            // InstanceDescriptor, so string is not reported as a convertible
                            // source for Boolean or enumeration.
                            return base.CanConvertFrom(context, sourceType);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            return new DateTimeConverter().CanConvertFrom(context, sourceType);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().CanConvertFrom(context, sourceType);
                        }
                    case GenericPropertyType.Int:
                        {
                            // The number converters report string as a convertible source, so
                            // typed text counts as convertible for Int, and for Decimal and
                            // DateTime above.
                            return new Int32Converter().CanConvertFrom(context, sourceType);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            return base.CanConvertFrom(context, sourceType);
                        }
                    case GenericPropertyType.String:
                        {
                            // StringConverter reports string as a convertible source, which
                            // matches its ConvertFrom passing strings through.
                            return new StringConverter().CanConvertFrom(context, sourceType);
                        }
                }
            }
            // Without a context only the base InstanceDescriptor rule applies.
            return base.CanConvertFrom(context, sourceType);
        }
        
        /// <summary>
        /// Override.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <returns>true/false</returns>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // The base TypeConverter answers false, which agrees with
                            // CreateInstance returning null for Boolean.
                            return base.GetCreateInstanceSupported(context);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            return new DateTimeConverter().GetCreateInstanceSupported(context);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().GetCreateInstanceSupported(context);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().GetCreateInstanceSupported(context);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            // False from the base class, in step with CreateInstance giving null
                            // for enumeration.
                            return base.GetCreateInstanceSupported(context);
                        }
                    case GenericPropertyType.String:
                        {
                            return new StringConverter().GetCreateInstanceSupported(context);
                        }
                }
            }
            // Falls back to the base answer of false when no descriptor can be read.
            return base.GetCreateInstanceSupported(context);
        }

        /// <summary>
        /// Override.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="value">Value.</param>
        /// <returns>true/false</returns>
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    // Boolean validity falls back to the base check; which strings count as yes or
                    // no is decided only by the descriptor's SetValue.
                    case GenericPropertyType.Boolean:
                        {
                            // The one-argument overload calls IsValid(null, value), which
                            // re-enters this override with a null context and so ends in
                            // base.IsValid(null, value); the descriptor is never consulted on that
                            // path.
                            return base.IsValid(value);
                        }
                    case GenericPropertyType.DateTime:
                        {
                            // The one-argument call drops the context, so the DateTimeConverter
                            // checks the value without knowing which property it belongs to.
                            return new DateTimeConverter().IsValid(value);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().IsValid(value);
                        }
                    case GenericPropertyType.Int:
                        {
                            // Also checked without the context, so only the Int32 rules of the
                            // framework converter decide.
                            return new Int32Converter().IsValid(value);
                        }
                    // Always accepted, because exclusive standard values already restrict the
                    // input to listed names.
                    case GenericPropertyType.Enumeration:
                        {
                            // Returns true for any value, null included, without looking at
                            // EnumList.
                            return true;
                        }
                    case GenericPropertyType.String:
                        {
                            return new StringConverter().IsValid(value);
                        }
                }
            }
            // Reached with a null context, including the re-entry from the Boolean case above.
            return base.IsValid(context, value);
        }

        /// <summary>
        /// Returns standard values collection.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <returns>StandardValuesCollection</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    // The order fixes the drop-down order, "Nein" first; these strings must match
                    // what GetValue returns and SetValue compares against.
                    case GenericPropertyType.Boolean:
                        {
                            // Index 0 holds "Nein" and index 1 holds "Ja"; the list is rebuilt on
                            // every call.
                            return new TypeConverter.StandardValuesCollection(new ArrayList(){ "Nein", "Ja" });
                        }
                    case GenericPropertyType.DateTime:
                        {
                            // The framework converter decides whether a list exists at all;
                            // GetStandardValuesSupported asks the same converter type, so the two
                            // answers match.
                            return new DateTimeConverter().GetStandardValues(context);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().GetStandardValues(context);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().GetStandardValues(context);
                        }
                    // Builds the drop-down list from each item's localized name, the same text
                    // that GetValue shows and SetValue looks up.
                    case GenericPropertyType.Enumeration:
                        {
                            // A new list is built on every call, so changes to EnumList appear the
                            // next time the values are read; an empty EnumList gives an empty
                            // collection.
                            ArrayList l = new ArrayList();
                            foreach(EnumItem item in g.GenericPropertyDef.EnumList)
                            {
                                // Only the text is collected, not the item: for two items named
                                // "Rot" and "Blau" the collection holds exactly those two strings
                                // in that order, and duplicate names stay as separate entries.
                                l.Add(item.LocalizedName);
                            }
                            return new TypeConverter.StandardValuesCollection(l);
                        }
                    case GenericPropertyType.String:
                        {
                            // StringConverter decides whether a String attribute offers a list.
                            return new StringConverter().GetStandardValues(context);
                        }
                }
            }
            // A null context gives no list; callers must handle null.
            return null;
        }

        /// <summary>
        /// Override.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <returns>true/false</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    // True for Boolean and enumeration means only the listed entries can be
                    // chosen; free text is not accepted.
                    case GenericPropertyType.Boolean:
                        {
                            // Must agree with GetStandardValuesSupported and GetStandardValues:
                            // all three treat Boolean as a closed two-entry list.
                            return true;
                        }
                    case GenericPropertyType.DateTime:
                        {
                            // Delegated so that exclusivity for DateTime, Decimal, Int and String
                            // always matches what the same framework converter types say about
                            // support.
                            return new DateTimeConverter().GetStandardValuesExclusive(context);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().GetStandardValuesExclusive(context);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().GetStandardValuesExclusive(context);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            // Enumeration is exclusive even when EnumList is empty, in which case
                            // no value can be picked from the list.
                            return true;
                        }
                    case GenericPropertyType.String:
                        {
                            return new StringConverter().GetStandardValuesExclusive(context);
                        }
                }
            }
            // Without a context, or for an unknown type, free text is allowed.
            return false;
        }

        /// <summary>
        /// Override.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <returns>true/false</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Together with GetStandardValues and GetStandardValuesExclusive this decides whether
            // a list of choices is offered; Boolean and enumeration answer yes in all three.
            if(context!=null)
            {
                GenericPropertyDescriptor g = context.PropertyDescriptor as GenericPropertyDescriptor;
                switch (g.GenericPropertyDef.Type)
                {
                    case GenericPropertyType.Boolean:
                        {
                            // True here matches the fixed "Nein"/"Ja" collection that
                            // GetStandardValues returns for Boolean.
                            return true;
                        }
                    case GenericPropertyType.DateTime:
                        {
                            return new DateTimeConverter().GetStandardValuesSupported(context);
                        }
                    case GenericPropertyType.Decimal:
                        {
                            return new DecimalConverter().GetStandardValuesSupported(context);
                        }
                    case GenericPropertyType.Int:
                        {
                            return new Int32Converter().GetStandardValuesSupported(context);
                        }
                    case GenericPropertyType.Enumeration:
                        {
                            // True even when EnumList is empty; GetStandardValues then returns an
                            // empty collection.
                            return true;
                        }
                    case GenericPropertyType.String:
                        {
                            // The answer for String comes from StringConverter, the same type
                            // GetStandardValues asks.
                            return new StringConverter().GetStandardValuesSupported(context);
                        }
                }
            }
            // Without a context no standard values are offered.
            return false;
        }
    }
}
