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
    }
}
