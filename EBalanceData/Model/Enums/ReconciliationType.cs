namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// The values start at 0, so default(ReconciliationType) is Reclassification.
    /// </summary>
    public enum ReconciliationType
    {
        [Description("Umgliederung")]
        Reclassification = 0,

        [Description("Änderung der Wertansätze")]
        Adjustment = 1,

        // Other names the callers use: a reclassification may shift profit between statements, an
        // adjustment changes the values.
        [Description("Umgliederung")]
        Profit = Reclassification,
        [Description("Umgliederung")]
        IncomeStatement = Reclassification,
        [Description("Änderung der Wertansätze")]
        Change = Adjustment,
    }
}
