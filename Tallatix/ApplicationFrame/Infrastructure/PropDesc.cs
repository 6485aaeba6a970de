using System;
using System.ComponentModel;

/// <summary>
/// Class PropertyDescriptor implements virtual methods from 
/// PropertyDescriptor class.
/// 
/// Motivation:
/// ===========
/// PropertyDescriptor is an abstract class with virtual methods 
/// that need to be implemented.
/// For PropertyDescriptors that are defined on the Components 
/// themselves there are no problems caused by this.
/// But with such a class we can only implement one propertydescriptor 
/// for one
/// Component, which is not what we want.
/// What we want is creating a PropertyDescriptor that just uses 
/// Reflection to
/// do getting, setting and other things with a property.
/// We accomplish this by using Methods defined as Delegates.
/// Delegates can be seen as Method pointers.
/// The Generation only builds the std PropertyDescriptor methods which
/// gets/returns Values and uses reflection you also can add your own 
/// methods while construction
/// you just have to build the Method as delegate. e.g.
/// 
/// // component is the corresponding BusinessObject
/// public MyPropertyType MyGetMethod(MyComponent component)
/// {
/// 	return component.propertyToGet;
/// }
/// 
/// PropertyDescriptor pd = new 
/// PropDesc<MyComponent,MyPropertyType>("propertyToGet", null, MyGetMethod);
/// 
/// </summary>
namespace Tallatix.ApplicationFrame.Infrastructure
{
    /// <summary>
    /// PropertyDescriptor for a TProperty on TComponent whose get and set run through delegates,
    /// either reflection-based or supplied by the caller.
    /// </summary>
    public class PropDesc<TComponent, TProperty>
          : PropertyDescriptor
    {
        #region Delegates
        public delegate void SetValueMethod(TComponent component,
                                            TProperty value);

        public delegate TProperty GetValueMethod(TComponent component);
        #endregion

        #region Delegate Members
        private SetValueMethod SetTheValue;
        private GetValueMethod GetTheValue;
        #endregion

        #region Constructors
        /// <summary>
        /// The property must be public on TComponent with exactly type TProperty. Without a setter
        /// the descriptor is read-only; without a getter GetValue returns null.
        /// </summary>
        public PropDesc(string name)
            : base(name, getPropertyDescriptorAttributes(name))
        {
            if (name == null)
                throw new ArgumentNullException("name");

            System.Reflection.PropertyInfo info =
                 typeof(TComponent).GetProperty(name, typeof(TProperty));
            if (null == info)
            {
                throw new ArgumentException("Couldn't find property "
                    + name + " defined on "
                    + typeof(TComponent).Name
                    + ". Either property does not exist or has wrong type or is not public"
                    , "name");
            }

            if (info.CanWrite)
                SetTheValue = new SetValueMethod(StdSetValueMethod);

            if (info.CanRead)
                GetTheValue = new GetValueMethod(StdGetValueMethod);
        }

        /// <summary>
        /// Either delegate may be null. The name is not checked against TComponent, so it may name
        /// a computed column. Attributes are copied only when a real property of that name exists.
        /// </summary>
        public PropDesc(string name, SetValueMethod setValue, GetValueMethod getValue)
            : base(name, getPropertyDescriptorAttributes(name))
        {
            if (name == null)
                throw new ArgumentNullException("name");
            SetTheValue = setValue;
            GetTheValue = getValue;
        }
        #endregion

        #region Property Descriptor Methods
        /// <summary>
        /// Without a setter the call is silently ignored. A component or value of another type
        /// throws InvalidCastException. A null value for a value-type TProperty throws
        /// NullReferenceException.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            if (SetTheValue != null)
                SetTheValue((TComponent)component, (TProperty)value);
        }

        /// <summary>
        /// Returns null when no getter exists, also for value-type TProperty.
        /// </summary>
        public override object GetValue(object component)
        {
            if (GetTheValue != null)
                return GetTheValue((TComponent)component);
            else
                return null;
        }

        /// <summary>
        /// The property is looked up by name again on every call.
        /// </summary>
        private void StdSetValueMethod(TComponent component, TProperty value)
        {
            typeof(TComponent).GetProperty(this.Name).SetValue(component,
                                                               value,
                                                               null);
        }

        private TProperty StdGetValueMethod(TComponent component)
        {
            return (TProperty)typeof(TComponent).GetProperty(this.Name).GetValue(component,
                                                                        null);
        }

        /// <summary>
        /// No reset is supported; ResetValue does nothing.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }
        #endregion

        #region Derived Properties
        public override Type PropertyType
        {
            get
            {
                return typeof(TProperty);
            }
        }

        /// <summary>
        /// Read-only follows from the setter delegate, not from the property's own accessors.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return (SetTheValue == null);
            }
        }

        public override Type ComponentType
        {
            get
            {
                return typeof(TComponent);
            }
        }

        /// <summary>
        /// Always false, so designer serialization skips these values.
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
        #endregion

        #region Search for existing PropertyDescriptor
        private static PropertyDescriptor getPropertyDescriptor(String name)
        {
            foreach (PropertyDescriptor pd
                     in TypeDescriptor.GetProperties(typeof(TComponent)))
            {
                if (pd.Name == name)
                    return pd;
            }
            return null;
        }

        /// <summary>
        /// Copies the attributes of TComponent's own descriptor with this name, so this descriptor
        /// presents them the same way. Null when no such property exists.
        /// </summary>
        private static System.Attribute[] getPropertyDescriptorAttributes(string name)
        {
            PropertyDescriptor pd = getPropertyDescriptor(name);
            if (pd == null)
                return null;
            System.Attribute[] res = new System.Attribute[pd.Attributes.Count];
            pd.Attributes.CopyTo(res, 0);
            return res;
        }
        #endregion
    }
}
