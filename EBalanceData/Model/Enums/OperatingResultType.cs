namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// Gkv and Ukv are the two ways of presenting the operating result. Neutral is the neutral
    /// result.
    /// </summary>
    public enum OperatingResultType
    {
        None = 0,

        /// <summary>
        /// Betriebsergebnis nach Gesamtkostenverfahren
        /// </summary>
        [Description("GKV")]
        Gkv = 1,

        /// <summary>
        /// Neutrales Ergebnis
        /// </summary>
        [Description("neutral")]
        Neutral = 2,

        /// <summary>
        /// Betriebsergebnis nach Umsatzkostenverfahren
        /// </summary>
        [Description("UKV")]
        Ukv = 3,
    }
}
