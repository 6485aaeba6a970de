namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Value kinds a generic property definition can hold. Enum types take their choices from
    /// EnumList.
    /// </summary>
    public enum GenericPropertyType
    {
        Integer,
        Decimal,
        Boolean,
        String,
        Date,
        Enum
    }
}
