namespace Tallatix.BusinessComponents.Administration
{
    using System.ComponentModel;

    /// <summary>
    /// Months of the year.
    /// </summary>
    public enum Month
    {
        /// <summary>
        /// January.
        /// </summary>
        [Description("Januar")]
        January = 1,

        /// <summary>
        /// February.
        /// </summary>
        [Description("Februar")]
        February = 2,

        /// <summary>
        /// March.
        /// </summary>
        [Description("März")]
        March = 3,

        /// <summary>
        /// April.
        /// </summary>
        [Description("April")]
        April = 4,

        /// <summary>
        /// May.
        /// </summary>
        [Description("Mai")]
        May = 5,

        /// <summary>
        /// June.
        /// </summary>
        [Description("Juni")]
        June = 6,

        /// <summary>
        /// July.
        /// </summary>
        [Description("Juli")]
        July = 7,

        /// <summary>
        /// August.
        /// </summary>
        [Description("August")]
        August = 8,

        /// <summary>
        /// September.
        /// </summary>
        [Description("September")]
        September = 9,

        /// <summary>
        /// October.
        /// </summary>
        [Description("Oktober")]
        October = 10,

        /// <summary>
        /// November.
        /// </summary>
        [Description("November")]
        November = 11,

        /// <summary>
        /// December.
        /// </summary>
        [Description("Dezember")]
        December = 12
    }
}
