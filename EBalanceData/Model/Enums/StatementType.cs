/*
 * Statement kinds. Closing (1) and Opening (2) carry a Description and an Id string, and their
 * lowercase and long-form aliases, including CompleteStatement, repeat both attributes.
 * Commercial, Ifrs and the three balance-sheet kinds take the values 3 and 5 to 8 and carry
 * neither attribute.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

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

        // Other names the callers use for the same statements.
        [Description("Jahresabschluss"), Id("de-gcd_genInfo.report.id.statementType.statementType.E")]
        closing = Closing,
        [Description("Jahresabschluss"), Id("de-gcd_genInfo.report.id.statementType.statementType.E")]
        ClosingBalance = Closing,
        [Description("Eröffnungsbilanz"), Id("de-gcd_genInfo.report.id.statementType.statementType.EB")]
        opening = Opening,
        [Description("Eröffnungsbilanz"), Id("de-gcd_genInfo.report.id.statementType.statementType.EB")]
        OpeningBalance = Opening,
        [Description("Jahresabschluss"), Id("de-gcd_genInfo.report.id.statementType.statementType.E")]
        CompleteStatement = Closing,
        // Kinds of statement the callers ask for that no GCD value gives.
        Commercial = 3,
        /// <summary>
        /// Value 4 is skipped, so a stored 4 still casts to StatementType but matches no name.
        /// </summary>
        Ifrs = 5,
        PartnershipBalanceSheet = 6,
        SoleProprietorshipBalanceSheet = 7,
        TransitionToBalanceSheet = 8,
    }
}
