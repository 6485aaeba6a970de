/*
 * Attribute that names a bool property on the component; PropertyDescriptorWrapper.IsReadOnly
 * reads that property by reflection to decide whether the property can be edited.
 */
using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public class IsPropertyReadOnly:Attribute
    {
        string _propertyName;
        public IsPropertyReadOnly(string propertyName)
        {
            _propertyName = propertyName;
        }
    
        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName=value;
            }
        }
    
    }
}
