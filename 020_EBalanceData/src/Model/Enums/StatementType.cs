namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

    /// <summary>
    /// The Ids distinguish a closing balance sheet from an opening balance sheet.
    /// </summary>
    public enum StatementType
    {
        None = 0,

        /// <summary>
        /// Jahresabschluss
        /// </summary>
        [Description("Jahresabschluss"), Id("de-gcd_genInfo.report.id.statementType.statementType.E")]
        Closing = 1,

        [Description("Eröffnungsbilanz"), Id("de-gcd_genInfo.report.id.statementType.statementType.EB")]
        Opening = 2,
    }
}
