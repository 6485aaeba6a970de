/*
 * Rows of the short gross schedule, all numeric. Each is a StatementOfChangesValue with a
 * same-named decimal? DisplayValue property, listed in the same order below. Rows cover opening
 * cost with additions, disposals and reclassifications, cumulative depreciation with reversals,
 * depreciation and other deductions, and the previous and current carrying amounts.
 */
namespace EBalanceData.Interfaces
{
    using Model;

    public interface IStatementOfChangesShortGross
    {
        StatementOfChangesValue CostAtBeginningOfPeriod { get; set; }
        StatementOfChangesValue Additions { get; set; }
        StatementOfChangesValue Disposals { get; set; }
        StatementOfChangesValue Reclassifications { get; set; }

        StatementOfChangesValue CumulativeDepreciation { get; set; }

        StatementOfChangesValue ReversalsOfWriteDowns { get; set; }
        StatementOfChangesValue Depreciation { get; set; }
        StatementOfChangesValue OtherDeductions { get; set; }

        StatementOfChangesValue CarryingAmountAtEndOfPreviousPeriod { get; set; }
        StatementOfChangesValue CarryingAmountAtEndOfPeriod { get; set; }

        /// <summary>
        /// Display counterparts start here; null can mark a row with no value to show.
        /// </summary>
        decimal? CostAtBeginningOfPeriodDisplayValue { get; set; }
        decimal? AdditionsDisplayValue { get; set; }
        decimal? DisposalsDisplayValue { get; set; }
        decimal? ReclassificationsDisplayValue { get; set; }

        decimal? CumulativeDepreciationDisplayValue { get; set; }

        decimal? ReversalsOfWriteDownsDisplayValue { get; set; }
        decimal? DepreciationDisplayValue { get; set; }
        decimal? OtherDeductionsDisplayValue { get; set; }

        decimal? CarryingAmountAtEndOfPreviousPeriodDisplayValue { get; set; }
        decimal? CarryingAmountAtEndOfPeriodDisplayValue { get; set; }
    }
}
