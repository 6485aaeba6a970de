/*
 * Rows of the gross schedule, each held twice. Each row is first a StatementOfChangesValue, or for
 * RevaluationComment a StatementOfChangesText, and then a same-named DisplayValue property further
 * down. Numeric rows map to nullable decimals, so null can mark an unset display value, and the
 * text row maps to a string. Rows run from carrying amounts through cost, cumulative depreciation,
 * current-period depreciation and its movements to revaluation. A new row needs its DisplayValue
 * counterpart as well, in the same position, to keep the two lists paired.
 */
namespace EBalanceData.Interfaces
{
    using Model;

    public interface IStatementOfChangesGross
    {
        StatementOfChangesValue CarryingAmountAtEndOfPreviousYear { get; set; }
        StatementOfChangesValue AmountAtEndOfPeriod { get; set; }

        /// <summary>
        /// The end-of-period cost comes first, ahead of its beginning balance and five movement
        /// rows.
        /// </summary>
        StatementOfChangesValue CostAtEndOfPeriod { get; set; }
        StatementOfChangesValue CostAtBeginningOfPeriod { get; set; }
        StatementOfChangesValue CostDifferencesVersusPreviousPeriod { get; set; }
        StatementOfChangesValue CostAdditions { get; set; }
        StatementOfChangesValue CostDisposals { get; set; }
        StatementOfChangesValue CostReclassifications { get; set; }
        StatementOfChangesValue CostChangesDueCurrencyTranslation { get; set; }

        /// <summary>
        /// Cumulative depreciation is followed by its beginning balance and prior-period
        /// differences.
        /// </summary>
        StatementOfChangesValue CumulativeDepreciation { get; set; }
        StatementOfChangesValue DepreciationAtBeginningOfPeriod { get; set; }
        StatementOfChangesValue DepreciationDifferencesVersusPreviousPeriod { get; set; }

        /// <summary>
        /// Followed by five breakdown rows by kind: regular, extraordinary, impairment, EStG7g and
        /// miscellaneous.
        /// </summary>
        StatementOfChangesValue DepreciationCurrentPeriod { get; set; }
        StatementOfChangesValue DepreciationCurrentPeriodRegular { get; set; }
        StatementOfChangesValue DepreciationCurrentPeriodExtraordinary { get; set; }
        StatementOfChangesValue DepreciationCurrentPeriodImpairment { get; set; }
        StatementOfChangesValue DepreciationCurrentPeriodEStG7g { get; set; }
        StatementOfChangesValue DepreciationCurrentPeriodMiscellaneous { get; set; }

        StatementOfChangesValue DepreciationAddition { get; set; }
        StatementOfChangesValue DepreciationRelease { get; set; }
        StatementOfChangesValue DepreciationReclassifications { get; set; }
        StatementOfChangesValue DepreciationChangesDueCurrencyTranslation { get; set; }

        /// <summary>
        /// Paired with RevaluationComment, the only StatementOfChangesText row in this schedule.
        /// </summary>
        StatementOfChangesValue Revaluation { get; set; }
        StatementOfChangesText RevaluationComment { get; set; }

        /// <summary>
        /// Display counterparts begin here, one per row above in the same order, each named with
        /// the DisplayValue suffix.
        /// </summary>
        decimal? CarryingAmountAtEndOfPreviousYearDisplayValue { get; set; }
        decimal? AmountAtEndOfPeriodDisplayValue { get; set; }

        decimal? CostAtEndOfPeriodDisplayValue { get; set; }
        decimal? CostAtBeginningOfPeriodDisplayValue { get; set; }
        decimal? CostDifferencesVersusPreviousPeriodDisplayValue { get; set; }
        decimal? CostAdditionsDisplayValue { get; set; }
        decimal? CostDisposalsDisplayValue { get; set; }
        decimal? CostReclassificationsDisplayValue { get; set; }
        decimal? CostChangesDueCurrencyTranslationDisplayValue { get; set; }

        decimal? CumulativeDepreciationDisplayValue { get; set; }
        decimal? DepreciationAtBeginningOfPeriodDisplayValue { get; set; }
        decimal? DepreciationDifferencesVersusPreviousPeriodDisplayValue { get; set; }

        decimal? DepreciationCurrentPeriodDisplayValue { get; set; }
        decimal? DepreciationCurrentPeriodRegularDisplayValue { get; set; }
        decimal? DepreciationCurrentPeriodExtraordinaryDisplayValue { get; set; }
        decimal? DepreciationCurrentPeriodImpairmentDisplayValue { get; set; }
        decimal? DepreciationCurrentPeriodEStG7gDisplayValue { get; set; }
        decimal? DepreciationCurrentPeriodMiscellaneousDisplayValue { get; set; }

        decimal? DepreciationAdditionDisplayValue { get; set; }
        decimal? DepreciationReleaseDisplayValue { get; set; }
        decimal? DepreciationReclassificationsDisplayValue { get; set; }
        decimal? DepreciationChangesDueCurrencyTranslationDisplayValue { get; set; }

        decimal? RevaluationDisplayValue { get; set; }
        string RevaluationCommentDisplayValue { get; set; }
    }
}
