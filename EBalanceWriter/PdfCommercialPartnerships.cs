/*
 * Renders a landscape PDF of how each partner's capital accounts developed over the period.
 * WriteReportData first prints the total equity, then a summary table of every shareholder
 * including sum rows, then a heading with the balance sheet closing date, and finally one detail
 * table per shareholder that is not a sum row. Each table is built the same way: CreateTable with
 * the column widths, one AddSimpleRow per row, then AddTable. The data comes from DtoShareholders
 * and from the Instance members of GcdElementsRepository and EquityAccountsRepository. All amounts
 * are formatted as German currency.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using EBalanceData.DataTransferObject;
using EBalanceData.Model;
using EBalanceData.Repositories;


namespace EBalanceWriter
{
    public class PdfCommercialPartnerships : PdfBasicReport
    {
        #region Constructor

        public PdfCommercialPartnerships()
        {
        }

        #endregion

        #region Override Methods

        public override string GetTitle()
        {
            return "Kapitalkontenentwicklung für Personengesellschaften";
        }

        /// <summary>
        /// Returns false, so this report is not laid out in portrait, which gives the nine-column
        /// detail tables more room.
        /// </summary>
        protected override Boolean IsOrientationPortrait()
        {
            return false;
        }

        protected override void WriteReportData(PdfHelperDocument pdfFile)
        {
            // A null document produces no output and no exception.
            if (pdfFile != null)
            {
                // With the de-DE culture, "{0:C}" formats 1234.5 as "1.234,50 €". If
                // GetTotalEquity returns null, String.Format prints nothing after the label.
                var defaultCulture = new CultureInfo("de-DE");

                var dtoShareholders = new DtoShareholders();

                // ---------------------------------------------------------------
                // Summe Eigenkapital
                // ---------------------------------------------------------------
                decimal? totalBalanceSheetEquity = dtoShareholders.GetTotalEquity(GcdElementsRepository.Instance);
                pdfFile.AddLine("Summe Eigenkapital: " + String.Format(defaultCulture, "{0:C}", totalBalanceSheetEquity));

                // ---------------------------------------------------------------
                // Gesellschafter
                // ---------------------------------------------------------------
                var shareholders = dtoShareholders.GetShareholders(GcdElementsRepository.Instance).ToList();
                // The ToList on the line above means the summary table and the detail loop below
                // both read the same list of shareholders.
                WriteShareholders(pdfFile, shareholders);

                // ---------------------------------------------------------------
                // Report: title
                // ---------------------------------------------------------------                
                var dateRange = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.report.period.balSheetClosingDate");

                // The closing date name is appended as it is; a null value simply adds nothing to
                // the heading.
                pdfFile.AddLine("Kapitalkontenentwicklung (Gesellschafterkonten) " + dateRange);
                pdfFile.AddSeparator();


                // Sum rows appear only in the summary table and get no detail table of their own.
                foreach (Shareholder shareholder in shareholders.Where(s => !s.IsSum))
                {
                    WriteShareholder(pdfFile, shareholder);
                }

            }
        }


        /// <summary>
        /// Writes one three-column table: name, key and closing balance per shareholder, all at
        /// indent level 0. Sum rows are marked RowType.Sum.
        /// </summary>
        private static void WriteShareholders(PdfHelperDocument pdfFile, IList<Shareholder> shareholders)
        {
            var defaultCulture = new CultureInfo("de-DE");

            // There are three widths because each row below has three cells. Both amount columns
            // are twice the usual amount width so the long headers fit.
            pdfFile.CreateTable(new[]
                {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthAmount * 2,
                    PdfHelperSettings.WidthAmount * 2
                    
                });
            pdfFile.AddSimpleRow(new[]
                    {
                        "Gesellschafter",
                        "Gesellschafterschlüssel",
                        "Endbestand Eigenkapitalkonten",
                    }, 0, RowType.Header);

            foreach (var shareholder in shareholders)
            {
                pdfFile.AddSimpleRow(new[]
                {
                    shareholder.Name,
                    shareholder.Key,
                    String.Format(defaultCulture, "{0:C}", shareholder.ClosingBalance),                    
                }, 0, shareholder.IsSum ? RowType.Sum : RowType.None);
            }

            pdfFile.AddTable();
        }



        /// <summary>
        /// Writes a nine-column table for one shareholder. The first header cell carries the
        /// shareholder's name and type, e.g. "Name [TypeName]". Each equity account that has a
        /// value gets one row, showing its year-end sum followed by the movements.
        /// </summary>
        private static void WriteShareholder(PdfHelperDocument pdfFile, Shareholder shareholder)
        {
            var defaultCulture = new CultureInfo("de-DE");

            pdfFile.CreateTable(new[]
                {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthAmount,
                    PdfHelperSettings.WidthAmount,
                    PdfHelperSettings.WidthAmount,
                    PdfHelperSettings.WidthAmount,
                    PdfHelperSettings.WidthAmount,
                    PdfHelperSettings.WidthAmount,
                    PdfHelperSettings.WidthAmount,
                    PdfHelperSettings.WidthAmount * 1.1f
                });

            pdfFile.AddSimpleRow(new[]
                    {
                        String.Format(defaultCulture, "{0} [{1}]", shareholder.Name, shareholder.ShareholderTypeName),
                        "Endbestand",
                        "Anfangsbestand",
                        "Einlagen",
                        "Entnahmen",
                        "Kapitaländerung",
                        "Ergebnisanteil",
                        "Umbuchungen",
                        "Andere Anpassungen",
                    }, 0, RowType.Header);

            // The account tree is flattened with Descendants, and only nodes with a value are
            // kept. Cast throws an InvalidCastException if any descendant is not an EquityAccount.
            var accounts = EquityAccountsRepository.Instance.GetEquityAccounts(shareholder).Descendants().Cast<EquityAccount>().Where(a => a.HasValue);
            foreach(var account in accounts)
            {                
                // Indentation is PresentationLevel minus 5, so an account at level 7 is indented
                // two steps. Wrapping String.Format in an interpolated string yields the same
                // text.
                pdfFile.AddSimpleRow(new[]
                {
                    account.Name,
                    $"{String.Format(defaultCulture, "{0:C}", account.SumYearEnd)}",
                    $"{String.Format(defaultCulture, "{0:C}", account.Begin)}",
                    $"{String.Format(defaultCulture, "{0:C}", account.Deposits)}",
                    $"{String.Format(defaultCulture, "{0:C}", account.Withdrawals)}",
                    $"{String.Format(defaultCulture, "{0:C}", account.CapitalAdjustmentReserves)}",
                    $"{String.Format(defaultCulture, "{0:C}", account.IncomeShare)}",
                    $"{String.Format(defaultCulture, "{0:C}", account.CapitalMovements)}",
                    $"{String.Format(defaultCulture, "{0:C}", account.CapitalAdjustmentOther)}",                    
                }, account.PresentationLevel - 5, RowType.None);
            }

            pdfFile.AddTable();
            // The separator keeps consecutive shareholder tables apart.
            pdfFile.AddSeparator();
        }

        #endregion
    }
}
