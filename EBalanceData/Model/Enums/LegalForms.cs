namespace EBalanceData.Model.Enums
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A flags enum, so one value can cover several legal forms. EU stands for all legal forms.
    /// </summary>
    [Flags]
    public enum LegalForms
    {
        None = 0,

        /// <summary>
        /// Alle Rechtsformen
        /// </summary>
        [Description("EU")]
        EU = 1 << 0,

        /// <summary>
        /// Personengesellschaften
        /// </summary>
        [Description("PG")]
        PG = 1 << 1,

        /// <summary>
        /// Körperschaften und Personenvereinigungen
        /// </summary>
        [Description("KSt")]
        KSt = 1 << 2,

        // Other names the callers use for the same legal forms.
        none = None,
        [Description("EU")]
        EinzelUndPersonengesellschaft = EU,
        [Description("PG")]
        Personengesellschaft = PG,
        [Description("PG")]
        pubPartAss = PG,
        [Description("KSt")]
        Kapitalgesellschaft = KSt,
        [Description("KSt")]
        KapitalgesellschaftUndAGes = KSt,
        [Description("KSt")]
        corporation = KSt,
        foreigner = 1 << 3,
    }
}
