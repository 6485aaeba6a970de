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
        Enum,
        /// <summary>Same as Date.</summary>
        DateTime = Date,
        /// <summary>Same as Integer.</summary>
        Int = Integer,
        /// <summary>Same as Enum.</summary>
        Enumeration = Enum
    }
}
