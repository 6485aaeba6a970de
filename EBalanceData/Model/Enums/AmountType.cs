/*
 * Four amount kinds: closing or opening balance, each under commercial (HR) or tax (SR) law, as
 * the German Description labels say. Values run from 1 to 4 with no zero member, so
 * default(AmountType) is 0 and matches no name.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    public enum AmountType
    {
        /// <summary>
        /// Schlussbilanz/Handelsrecht
        /// </summary>
        [Description("Schlussbilanz/Handelsrecht")]
        ClosingBalanceHR = 1,

        /// <summary>
        /// Schlussbilanz/Steuerrecht
        /// </summary>
        [Description("Schlussbilanz/Steuerrecht")]
        ClosingBalanceSR = 2,

        /// <summary>
        /// Eröffnungsbilanz/Handelsrecht
        /// </summary>
        [Description("Eröffnungsbilanz/Handelsrecht")]
        OpeningBalanceHR = 3,

        /// <summary>
        /// Eröffnungsbilanz/Steuerrecht
        /// </summary>
        [Description("Eröffnungsbilanz/Steuerrecht")]
        OpeningBalanceSR = 4,
    }
}
