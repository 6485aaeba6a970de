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

        [Description("DetailedInformation")]
        DetailedInformation = 1 << 7,

        [Description("TPL")]
        TransitionProfitsLosses = 1 << 8,

        [Description("KKE")]
        CommercialPartnerships = 1 << 9,
    }
}
