namespace EBalanceData.Model.Enums
{
    using System;

    /// <summary>
    /// Types of values that specifies the value for tax.
    /// </summary>
    [Flags]
    public enum TaxonomyFilterTypes
    {
        /// <summary>
        /// Uses separate bits, so these filters can be combined. For example, 3 means Value
        /// together with Reconciliation.
        /// </summary>
        None = 0,

        /// <summary>
        /// Accounting value.
        /// </summary>
        Value = 1,

        /// <summary>
        /// Correction value.
        /// </summary>
        Reconciliation = 2,

        /// <summary>
        /// Tax value.
        /// </summary>
        AccountingType = 4,

        // Other names the callers use.
        All = None,
        Bmf = Value,
        WithReconciliation = Reconciliation,
        Report = 8,
    }
}
