/*
 * Wraps an existing PropertyDescriptor and passes every value operation through to it unchanged,
 * so that the read-only state can depend on the component's current data. The component is
 * captured when the wrapper is built. IsReadOnly looks for an IsPropertyReadOnly attribute on the
 * wrapped descriptor. If the attribute is present, it reads the named bool property from that
 * captured component; otherwise it defers to the wrapped descriptor. ErrorMessage chooses a
 * per-type message from the wrapped property's type.
 */
using System;
using System.ComponentModel;
namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Implementation.
    /// </summary>
    public class PropertyDescriptorWrapper:PropertyDescriptor
    {
        #region Fields
        private object _component;
        private PropertyDescriptor _propertyDescriptor;

        const string BooleanErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string DateErrorMessage = "Das eingegebene Datum ist ungültig.";
        const string DecimalErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string EnumErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string IntegerErrorMessage = "Der eingegebene Wert ist ungültig.";
        const string StringErrorMessage = "Die eingegebene Zeichenfolge ist fehlerhaft.";
        #endregion

        /// <summary>
        /// The stored component is the one IsReadOnly inspects; the other members use whatever
        /// component their callers pass in.
        /// </summary>
        public PropertyDescriptorWrapper(object component, PropertyDescriptor propertyDescriptor)
            : base(propertyDescriptor)
        { 
            _component = component;
            _propertyDescriptor = propertyDescriptor;
        }

        /// <summary>
        /// Returns an errormessage for wrong properties.
        /// </summary>
        public string ErrorMessage
        {
             get
             {
                 // Each check requires exact type equality, so a property of type int? or long
                 // matches none of them and gets the empty string.
                 if (_propertyDescriptor.PropertyType.Equals(typeof(bool)))
                 {return BooleanErrorMessage;}

                 if (_propertyDescriptor.PropertyType.Equals(typeof(DateTime)))
                 { return DateErrorMessage; }

                 if (_propertyDescriptor.PropertyType.Equals(typeof(Decimal)))
                 { return DecimalErrorMessage; }

                 if (_propertyDescriptor.PropertyType.Equals(typeof(Enum)))
                 { return EnumErrorMessage; }

                 if (_propertyDescriptor.PropertyType.Equals(typeof(int)))
                 { return IntegerErrorMessage; }

                 if (_propertyDescriptor.PropertyType.Equals(typeof(string)))
                 { return StringErrorMessage; }
                 
                 return "";
             }
        }

        /// <summary>
        /// Returns IsReadOnly.
        /// </summary>
        /// <returns>IsReadOnly.</returns>
        public override bool IsReadOnly
        {
             // Example: with an IsPropertyReadOnly attribute whose PropertyName is "IsLocked", the
             // result is the captured component's current IsLocked value, so the property must
             // exist on that component and return bool.
             get
             { 
                  // Prüfung ob Attribut benötigt wird.
                 IsPropertyReadOnly isPropertyReadOnly = _propertyDescriptor.Attributes[typeof(IsPropertyReadOnly)] as IsPropertyReadOnly;
                 // Falls Attribut gesetzt, auslesen und auswerten.
                  if (isPropertyReadOnly != null)
                 // Property Descriptor auswerten
                   return (bool)_component.GetType().GetProperty(isPropertyReadOnly.PropertyName).GetValue(_component, null);
                 else
                   return _propertyDescriptor.IsReadOnly;
             }

        }

        public override bool CanResetValue(object component)
        {
            // This and the remaining overrides forward directly to the wrapped descriptor with the
            // component they were given.
            return _propertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType
        {
            get { return _propertyDescriptor.ComponentType; }
        }

        public override object GetValue(object component)
        {
            return _propertyDescriptor.GetValue(component);
        }

        public override Type PropertyType
        {
            get { return _propertyDescriptor.PropertyType; }
        }

        public override void ResetValue(object component)
        {
            _propertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            _propertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return _propertyDescriptor.ShouldSerializeValue(component);
        }

    }
}
