using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// The bits are independent, so several checks can be combined. For example, NotNull |
    /// MaxLength gives 4 + 16 = 20.
    /// </summary>
    [Flags()]
    public enum ValidationSpec
    {
        /// <summary>
        /// Allow null as a valid value.
        /// </summary>
        AllowNull = 1,
        /// <summary>
        /// The validation is done by a custom method.
        /// </summary>
        Custom = 2,
        /// <summary>
        /// Checks if the field contains a not null value.
        /// </summary>
        NotNull = 4,
        /// <summary>
        /// Checks if the field has more or exact the defined minimum length.
        /// </summary>
        MinLength = 8,
        /// <summary>
        /// Checks if the field has less or exact the defined maximum length.
        /// </summary>
        MaxLength = 16,
        /// <summary>
        /// Checks if the field is less or more as the defined minimum and maximum value.
        /// </summary>
        MinMax = 32,
        /// <summary>
        /// Checks teh field by using a regular expression.
        /// </summary>
        RegEx = 64,
        /// <summary>
        /// Prüft, ob die FieldRelation ein gültiges Datum ist /FieldRelationSpec
        /// </summary>
        FieldRelation = 128,
        /// <summary>
        /// Checks the object with a method named by the rule.
        /// </summary>
        UserDefinedMethod = 256,
        /// <summary>
        /// Checks a child reference of the object to itself.
        /// </summary>
        ChildSelfReference = 512
    }
}
