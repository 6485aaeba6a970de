/*
 * Rows of the net schedule. Each is a StatementOfChangesValue except OtherDifferencesComment and
 * RevaluationComment, which are StatementOfChangesText. Every row has a same-named DisplayValue
 * property in the same order: decimal? for numbers and string for the two comments. Rows run from
 * Beginning through differences and movements to currency changes, revaluation and All.
 */
namespace EBalanceData.Interfaces
{
    using Model;

    public interface IStatementOfChangesNet
    {
        StatementOfChangesValue Beginning { get; set; }
        StatementOfChangesValue CurrencyDifference { get; set; }
        StatementOfChangesValue OtherDifferences { get; set; }
        StatementOfChangesText OtherDifferencesComment { get; set; }
        StatementOfChangesValue Differences { get; set; }

        StatementOfChangesValue Addition { get; set; }
        StatementOfChangesValue Release { get; set; }
        StatementOfChangesValue Depreciation { get; set; }
        StatementOfChangesValue Movements { get; set; }

        StatementOfChangesValue CurrencyChanges { get; set; }
        StatementOfChangesValue Revaluation { get; set; }
        StatementOfChangesText RevaluationComment { get; set; }

        StatementOfChangesValue All { get; set; }

        /// <summary>
        /// Display counterparts start here; OtherDifferencesCommentDisplayValue and
        /// RevaluationCommentDisplayValue are the only strings.
        /// </summary>
        decimal? BeginningDisplayValue { get; set; }
        decimal? CurrencyDifferenceDisplayValue { get; set; }
        decimal? OtherDifferencesDisplayValue { get; set; }
        string OtherDifferencesCommentDisplayValue { get; set; }
        decimal? DifferencesDisplayValue { get; set; }

        decimal? AdditionDisplayValue { get; set; }
        decimal? ReleaseDisplayValue { get; set; }
        decimal? DepreciationDisplayValue { get; set; }
        decimal? MovementsDisplayValue { get; set; }

        decimal? CurrencyChangesDisplayValue { get; set; }
        decimal? RevaluationDisplayValue { get; set; }
        string RevaluationCommentDisplayValue { get; set; }
        decimal? AllDisplayValue { get; set; }
    }
}
