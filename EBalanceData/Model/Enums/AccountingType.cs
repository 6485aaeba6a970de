/*
 * Maps a report's accounting standard to one of two values, Tax (1) and Trade (2), which can be
 * reached under several member names. Each alias is assigned its target's value, so it compares
 * equal to that target and to the other aliases. Each alias also repeats its target's Description
 * and Id, so the same texts are found whichever name is used. A change to a text must be made on
 * the target and on every alias that points to it.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

    /// <summary>
    /// Description and Id hold the texts that XML values are mapped to. None has neither and cannot
    /// be found from a text.
    /// </summary>
    public enum AccountingType
    {
        /// <summary>
        /// None is the default of any unset field of this type, so a value that was never read from
        /// XML stays None rather than Tax.
        /// </summary>
        None = 0,

        /// <summary>
        /// Steuerlicher Abschluss
        /// </summary>
        [Description("steuerlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.AO, de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
        Tax = 1,

        /// <summary>
        /// Handelsrechtlicher Abschluss
        /// </summary>
        [Description("handelsrechtlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        Trade = 2,

        // Other names the callers use for the same two standards.
        [Description("steuerlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.AO, de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
        taxLaw = Tax,
        /// <summary>
        /// Because taxLaw equals 1, ToString on a Tax value may return this name or any other alias
        /// name, since .NET does not fix which of several equal members it picks.
        /// </summary>
        [Description("steuerlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.AO, de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
        TaxAccounting = Tax,
        [Description("steuerlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.AO, de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
        SteuerrechtlichAbgeleitet = Tax,
        [Description("steuerlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.AO, de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
        BalanceGross = Tax,
        [Description("steuerlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.AO, de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HAOE")]
        E = Tax,
        /// <summary>
        /// Every name from here to the end equals 2 and carries the Trade texts, including the Id.
        /// </summary>
        [Description("handelsrechtlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        tradeLaw = Trade,
        [Description("handelsrechtlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        Commercial = Trade,
        [Description("handelsrechtlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        CommercialAndTaxAccounting = Trade,
        [Description("handelsrechtlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        Handelsrechtlich = Trade,
        [Description("handelsrechtlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        EarningsGross = Trade,
        [Description("handelsrechtlich"), Id("de-gcd_genInfo.report.id.accountingStandard.accountingStandard.HGBM")]
        B = Trade,
    }
}
