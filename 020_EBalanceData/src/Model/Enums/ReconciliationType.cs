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
    }
}
