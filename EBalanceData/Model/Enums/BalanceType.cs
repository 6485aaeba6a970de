namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// Balance types of account entries type.
    /// </summary>
    public enum BalanceType
    {
        /// <summary>
        /// None has no description, so it cannot be mapped from a text.
        /// </summary>
        None = 0,

        /// <summary>
        /// Credit
        /// </summary>
        [Description("credit")]
        Credit = 1,

        /// <summary>
        /// Debit
        /// </summary>
        [Description("debit")]
        Debit = 2,
    }
}
