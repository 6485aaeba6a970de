/*
 * Writes the statement of changes in fixed assets in landscape, in one of two layouts picked by
 * the report type: an eleven-column movement table, or a four-column reconciliation between trade
 * and tax carrying amounts. Both helpers switch the repository-wide accounting filter to the one
 * given to the constructor. They then read the statement-of-changes elements for the statement
 * type stored in the GCD data, and restore the old filter after writing. Each writes its column
 * captions as a separate header table, then a body table with rows for elements from presentation
 * level 6 on, indented by level minus 6.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EBalanceData;
using EBalanceData.Common;
using EBalanceData.Interfaces;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    /// <summary>
    /// PdfShortGross.
    /// </summary>
    public class PdfShortGross : PdfBasicReport
    {
        /// <summary>
        /// Accounting filter applied while reading the elements; the repository's previous filter
        /// is put back afterwards.
        /// </summary>
        private readonly AccountingType _accountingFilter;
        /// <summary>
        /// Chooses both the title and the layout WriteReportData writes.
        /// </summary>
        private readonly PrintDialogReportType _printDialogReportType;

        public PdfShortGross(PrintDialogReportType printDialogReportType, AccountingType accountingFilter)
        {
            _accountingFilter = accountingFilter;
            _printDialogReportType = printDialogReportType;
        }

        public override string GetTitle()
        {
            // The title is the description of the report type, so each report type gets its own
            // heading.
            return _printDialogReportType.GetDescription();
        }

        protected override bool IsOrientationPortrait()
        {
            // Returns false, so CreateReport opens or adds non-portrait pages for the wide tables.
            return false;
        }

        /// <summary>
        /// WriteReportData.
        /// </summary>
        /// <param name="pdfFile"></param>
        protected override void WriteReportData(PdfHelperDocument pdfFile)
        {
            // Three report types share the movement table and the reconciliation type gets the
            // four-column table; any other type writes no data, leaving only the header written by
            // CreateReport.
            if (_printDialogReportType == PrintDialogReportType.PdfStatementOfChangesShortGross
                || _printDialogReportType == PrintDialogReportType.PdfStatementOfChangesShortGrossTax
                || _printDialogReportType == PrintDialogReportType.PdfStatementOfChangesShortGrossTrade)
            {
                WriteReportDataForTaxAndTrade(pdfFile);
            }
            else if (_printDialogReportType == PrintDialogReportType.PdfStatementOfChangesShortGrossReconciliations)
            {
                WriteReportDataForReconciliations(pdfFile);
            }
        }

        #region Helper WriteReportDataForTaxAndTrade

        private void WriteReportDataForTaxAndTrade(PdfHelperDocument pdfFile)
        {
            if (pdfFile != null)
            {
                var cultureInfo = new CultureInfo("de-DE");

                #region set accountingFilter

                // Remembers the current filter so it can be restored at the end; the setter is
                // only called when the two filters differ, both here and when restoring.
                AccountingType oldFilter = StatementOfChangesRepository.Instance.GetAccountingFilterToStatementOfChangesElements();
                if (oldFilter != _accountingFilter)
                {
                    StatementOfChangesRepository.Instance.SetAccountingFilterToStatementOfChangesElements(_accountingFilter);
                }

                #endregion

                #region get Data

                // Keeps elements that have a value themselves or have any descendant with one, so
                // parent rows of filled positions stay in the list; the filter works on
                // GaapElement and the list is kept as IStatementOfChanges.
                IList<IStatementOfChanges> soclist =
                    StatementOfChangesRepository.Instance
                                                .GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType())
                                                .Cast<GaapElement>()
                                                .Where(s => s.HasValue || s.Descendants().Cast<GaapElement>().Any(d => d.HasValue))
                                                .Cast<IStatementOfChanges>()
                                                .ToList();

                #endregion

                #region sum label

                // Header table with eleven columns: the dynamic label column and ten text columns
                // scaled to 70 % of WidthText; it holds only the caption row and is closed right
                // away.
                pdfFile.CreateTable(
                    new[]
                        {
                            PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthText * 0.7f, PdfHelperSettings.WidthText * 0.7f, PdfHelperSettings.WidthText * 0.7f, PdfHelperSettings.WidthText * 0.7f,
                            PdfHelperSettings.WidthText * 0.7f, PdfHelperSettings.WidthText * 0.7f, PdfHelperSettings.WidthText * 0.7f, PdfHelperSettings.WidthText * 0.7f, PdfHelperSettings.WidthText * 0.7f,
                            PdfHelperSettings.WidthText * 0.7f
                        });

                pdfFile.AddSimpleRow(new[]
                    {
                        "Bilanzeintrag", "AHK historisch", "Zugänge", "Abgänge", "Umbu-chungen", "AfA kumuliert",
                        "Zuschrei-bungen", "AfA Periode", "davon Sonder-Afa etc.", "Buchwert Ende GJ", "Buchwert  Ende Vorjahr"
                    },
                                        0, RowType.Header);
                pdfFile.AddTable();

                #endregion

                #region table-rows

                // The body table has the same eleven columns but uses WidthAmount scaled by 0.7.
                pdfFile.CreateTable(
                    new[]
                        {
                            PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount * 0.7f, PdfHelperSettings.WidthAmount * 0.7f, PdfHelperSettings.WidthAmount * 0.7f, PdfHelperSettings.WidthAmount * 0.7f,
                            PdfHelperSettings.WidthAmount * 0.7f, PdfHelperSettings.WidthAmount * 0.7f, PdfHelperSettings.WidthAmount * 0.7f, PdfHelperSettings.WidthAmount * 0.7f, PdfHelperSettings.WidthAmount * 0.7f,
                            PdfHelperSettings.WidthAmount * 0.7f
                        });
                foreach (var iStatementOfChanges in soclist)
                {
                    // Every list entry must be a StatementOfChangesShortGross; any other type
                    // throws InvalidCastException here.
                    var soc = (StatementOfChangesShortGross) iStatementOfChanges;

                    // Levels below 6 are skipped and the rest are shifted so level 6 prints as 0,
                    // e.g. PresentationLevel 8 gives row level 2.
                    if (soc.PresentationLevel >= 6)
                    {
                        var level = soc.PresentationLevel - 6;
                        string label = soc.DisplayName;
                        // Ten display values in caption order; N2 in de-DE turns 1234.5 into
                        // 1.234,50, and a null value gives an empty cell.
                        string v1 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.CostAtBeginningOfPeriodDisplayValue);
                        string v2 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.AdditionsDisplayValue);
                        string v3 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.DisposalsDisplayValue);
                        string v4 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.ReclassificationsDisplayValue);
                        string v5 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.CumulativeDepreciationDisplayValue);
                        string v6 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.ReversalsOfWriteDownsDisplayValue);
                        string v7 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.DepreciationDisplayValue);
                        string v8 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.OtherDeductionsDisplayValue);
                        string v9 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.CarryingAmountAtEndOfPeriodDisplayValue);
                        string v10 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.CarryingAmountAtEndOfPreviousPeriodDisplayValue);

                        pdfFile.AddSimpleRow(new[] { label, v1, v2, v3, v4, v5, v6, v7, v8, v9, v10 }, level);
                    }
                }
                pdfFile.AddTable();

                #endregion

                #region reset accountingFilter

                // Restores the filter read at the start, so later readers of the repository see it
                // unchanged.
                if (oldFilter != _accountingFilter)
                {
                    StatementOfChangesRepository.Instance.SetAccountingFilterToStatementOfChangesElements(oldFilter);
                }

                #endregion
            }
        }

        #endregion

        #region Helper WriteReportDataForReconciliations

        private void WriteReportDataForReconciliations(PdfHelperDocument pdfFile)
        {
            if (pdfFile != null)
            {
                var cultureInfo = new CultureInfo("de-DE");

                #region set accountingFilter

                // Same save-and-switch of the accounting filter as in the movement layout.
                AccountingType oldFilter = StatementOfChangesRepository.Instance.GetAccountingFilterToStatementOfChangesElements();
                if (oldFilter != _accountingFilter)
                {
                    StatementOfChangesRepository.Instance.SetAccountingFilterToStatementOfChangesElements(_accountingFilter);
                }

                #endregion

                #region get Data

                // Keeps elements whose own end-of-period carrying amount, or that of any
                // descendant, has a trade-to-tax difference; Cast throws InvalidCastException for
                // an element that is not a StatementOfChangesShortGross.
                IList<StatementOfChangesShortGross> soclist =
                    StatementOfChangesRepository.Instance
                                                .GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType())
                                                .Cast<StatementOfChangesShortGross>()
                                                .Where(
                                                    s => (s.CarryingAmountAtEndOfPeriod != null && s.CarryingAmountAtEndOfPeriod.DifferenceTradeToTaxValue != null) ||
                                                         s.Descendants().Cast<StatementOfChangesShortGross>().Any(
                                                             d => d.CarryingAmountAtEndOfPeriod != null && d.CarryingAmountAtEndOfPeriod.DifferenceTradeToTaxValue != null)).ToList();

                #endregion

                #region sum label

                // Four caption columns of full WidthText, closed before the body table is created.
                pdfFile.CreateTable(new[]
                {
                    PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthText, PdfHelperSettings.WidthText, PdfHelperSettings.WidthText
                });
                pdfFile.AddSimpleRow(new[]
                {
                    "Bilanzeintrag",
                    "Buchwert Ende GJ Handelsrecht",
                    "Überleitungen",
                    "Buchwert Ende GJ Steuerrecht"
                }, 0, RowType.Header);
                pdfFile.AddTable();

                #endregion

                #region table-rows

                pdfFile.CreateTable(
                    new[]
                        {
                            PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount, PdfHelperSettings.WidthAmount, PdfHelperSettings.WidthAmount
                        });

                foreach (StatementOfChangesShortGross soc in soclist)
                {
                    // Same level rule as the movement table: level 6 and deeper, shifted down by
                    // 6.
                    if (soc.PresentationLevel >= 6)
                    {
                        var level = soc.PresentationLevel - 6;
                        string label = soc.DisplayName;
                        // Trade value and difference are read through ?., so a missing
                        // CarryingAmountAtEndOfPeriod gives empty cells instead of a
                        // NullReferenceException; the third column is the display value.
                        string v1 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.CarryingAmountAtEndOfPeriod?.TradeValue);
                        string v2 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.CarryingAmountAtEndOfPeriod?.DifferenceTradeToTaxValue);
                        string v3 = string.Format(cultureInfo.NumberFormat, "{0:N2}", soc.CarryingAmountAtEndOfPeriodDisplayValue);

                        pdfFile.AddSimpleRow(new[] {label, v1, v2, v3}, level);
                    }
                }

                pdfFile.AddTable();

                #endregion

                #region reset accountingFilter

                // Puts back the filter saved at the start.
                if (oldFilter != _accountingFilter)
                {
                    StatementOfChangesRepository.Instance.SetAccountingFilterToStatementOfChangesElements(oldFilter);
                }

                #endregion
            }
        }

        #endregion
    }
}
