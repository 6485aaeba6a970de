namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// Each description is the taxonomy's item type name and is matched exactly when mapping.
    /// </summary>
    public enum ElementType
    {
        None = 0,

        [Description("anyURIItemType")]
        AnyUri = 1,

        [Description("booleanItemType")]
        Boolean = 2,

        [Description("dateItemType")]
        Date = 3,

        /// <summary>
        /// Dezimalbruch
        /// </summary>
        [Description("decimalItemType")]
        Decimal = 4,

        /// <summary>
        /// Betrag
        /// </summary>
        [Description("monetaryItemType")]
        Monetary = 5,

        [Description("QNameItemType")]
        QName = 6,

        [Description("stringItemType")]
        String = 7,

        /// <summary>
        /// This member is mapped from the description text, not from its member name.
        /// </summary>
        [Description("nonNegativeIntegerItemType")]
        NonPositiveInteger = 8,

        /// <summary>
        /// Ganze Zahl
        /// </summary>
        [Description("positiveIntegerItemType")]
        PositiveInteger = 9,

        // Other names the callers use for the same item types.
        [Description("booleanItemType")]
        BoolElement = Boolean,
        [Description("booleanItemType")]
        BOOL = Boolean,
        [Description("monetaryItemType")]
        Amount = Monetary,
        [Description("monetaryItemType")]
        ReportElement = Monetary,
        [Description("stringItemType")]
        Text = String,
        [Description("nonNegativeIntegerItemType")]
        Integer = NonPositiveInteger,
        // An abstract element (a heading) carries no item type.
        Parent = None,
        CurrencyCode = 10,
    }
}
