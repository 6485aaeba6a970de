/*
 * Three balance dimensions (tax, commercial carrying amount and their reconciliation), each with
 * an English Description and an Id string; None is 0.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;
    using Common;

    public enum TaxType
    {
        None = 0,

        [Description("Tax base"), Id("de-gaap-ci_dim_taxBal")]
        TaxBalance = 1,

        [Description("Carrying amount in financial statements"), Id("de-gaap-ci_dim_comBal")]
        TradeBalance = 2,

        [Description("Reconciliation (amount)"), Id("de-gaap-ci_dim_diffComToTaxBal")]
        DifferenceTradeToTaxBalance = 3,
    }
}
