/*
 * Names the report sections with one bit each, so a single value can record several sections at
 * once. An alias takes the value of the section it stands for and repeats that section's
 * Description. The three composite members at the end OR several section bits together and carry
 * no Description. Any alias can be used in place of its target, because it has the same value.
 */
namespace EBalanceData.Model.Enums
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A flags enum, so a value can combine several report sections. The descriptions are the
    /// section codes.
    /// </summary>
    [Flags]
    public enum SectionType
    {
        /// <summary>
        /// HasFlag(None) is true for every value, because a zero mask matches any bits, so test for
        /// None with equality instead.
        /// </summary>
        None = 0,

        [Description("BS")]
        BalanceSheet = 1 << 0,

        [Description("IS")]
        IncomeStatement = 1 << 1,

        [Description("FPL")]
        TaxableProfitLoss = 1 << 2,

        [Description("FPLGM")]
        TaxableProfitLossPartnership = 1 << 3,

        [Description("INCOMEUSE")]
        AppropriationOfNetProfit = 1 << 4,

        [Description("HBST")]
        Reconciliation = 1 << 5,

        /// <summary>
        /// The sections go up to bit 9, so a combined value stays below 1024.
        /// </summary>
        [Description("ASS")]
        StatementOfChangesFixedAssets = 1 << 6,

        /// <summary>
        /// Unlike the other sections, this description is the member name itself rather than a
        /// short section code.
        /// </summary>
        [Description("DetailedInformation")]
        DetailedInformation = 1 << 7,

        [Description("TPL")]
        TransitionProfitsLosses = 1 << 8,

        /// <summary>
        /// Bit 9 gives 512, so a new section would take 1 &lt;&lt; 10.
        /// </summary>
        [Description("KKE")]
        CommercialPartnerships = 1 << 9,

        // Other names the callers use for the same sections.
        Undefined = None,
        [Description("BS")]
        BS = BalanceSheet,
        [Description("BS")]
        Balance = BalanceSheet,
        [Description("BS")]
        BalanceSheetReceivable = BalanceSheet,
        [Description("BS")]
        BalanceSheetObligation = BalanceSheet,
        [Description("BS")]
        Section1 = BalanceSheet,
        [Description("IS")]
        IS = IncomeStatement,
        [Description("IS")]
        Section2 = IncomeStatement,
        [Description("FPL")]
        Additionals1 = TaxableProfitLoss,
        [Description("FPLGM")]
        Additionals2 = TaxableProfitLossPartnership,
        [Description("INCOMEUSE")]
        IncomeUse = AppropriationOfNetProfit,
        [Description("INCOMEUSE")]
        ResultUse = AppropriationOfNetProfit,
        [Description("INCOMEUSE")]
        ErgebnisGuV = AppropriationOfNetProfit,
        [Description("INCOMEUSE")]
        Footnote = AppropriationOfNetProfit,
        [Description("HBST")]
        Überleitung = Reconciliation,
        [Description("ASS")]
        StatementOfChanges = StatementOfChangesFixedAssets,
        [Description("TPL")]
        DocumentEntryBaseType = TransitionProfitsLosses,
        [Description("KKE")]
        CapitalAccounts = CommercialPartnerships,
        [Description("KKE")]
        CapitalAccounts2 = CommercialPartnerships,
        [Description("KKE")]
        PartnershipBalanceSheet = CommercialPartnerships,
        [Description("KKE")]
        CBS = CommercialPartnerships,
        // Sections that together make one part of the statement.
        Bilanz = BalanceSheet | IncomeStatement,
        /// <summary>
        /// CIS is 4 | 8 = 12, which is TaxableProfitLoss together with
        /// TaxableProfitLossPartnership.
        /// </summary>
        CIS = TaxableProfitLoss | TaxableProfitLossPartnership,
        /// <summary>
        /// This is 4 | 8 | 256 = 268, so a value holds all three sections only if (value &amp;
        /// ConsistentOverallBalance) == 268.
        /// </summary>
        ConsistentOverallBalance = TaxableProfitLoss | TaxableProfitLossPartnership | TransitionProfitsLosses,
    }
}
