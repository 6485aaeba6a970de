/*
 * Writes the corrected balance report. It walks the presentation GAAP elements of the chosen
 * sections and builds one four-column table per top-level group, with columns for the booked
 * balance, the correction and the value for the tax office. CreateReport in the base class writes
 * the title and then calls WriteReportData. For every top-level element after the first,
 * WriteReportData starts a new page and writes the header again. Amounts are formatted as de-DE
 * currency.
 */
using System;
using System.Globalization;
using System.Linq;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    /// <summary>
    /// PdfCalculationTaxonomy.
    /// </summary>
    public class PdfCalculationTaxonomy : PdfBasicReport
    {
        public override string GetTitle()
        {
            return "E-Bilanz mit Korrekturen";
        }

        protected override bool IsOrientationPortrait()
        {
            return true;
        }

        /// <summary>
        /// WriteReportData.
        /// </summary>
        /// <param name="pdfFile"></param>
        protected override void WriteReportData(PdfHelperDocument pdfFile)
        {
            if (pdfFile != null)
            {
                var cultureInfo = new CultureInfo("de-DE");
                // Stays true until the first top-level element, so the first table goes on the
                // page CreateReport already opened; later groups close the running table and start
                // a new page.
                var firstpage = true;

                #region section

                SectionType sectionType = SectionType.IncomeStatement;
                // SectionType is combined as flags: income statement always, plus balance for a
                // commercial statement; the Where below keeps elements sharing any bit with this
                // set.
                if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Commercial)
                {
                    sectionType |= SectionType.Balance;
                }

                #endregion

                foreach (GaapElement element in GaapElementsRepository.Instance.GetPresentationGaapElements().Where(g => (g.SectionType & sectionType) > 0))
                {
                    int level = element.PresentationLevel;

                    #region section table caption

                    // A level below 1 starts a group: except for the first group, the open table
                    // is closed with AddTable, a new page gets the header again, and then a fresh
                    // four-column table is created.
                    if (level < 1)
                    {
                        if (!firstpage)
                        {
                            pdfFile.AddTable();
                            pdfFile.AddPage(IsOrientationPortrait());
                            WriteReportHeader(pdfFile, GetTitle());
                        }

                        pdfFile.CreateTable(new[]
                        {
                            PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount, PdfHelperSettings.WidthAmount, PdfHelperSettings.WidthAmount
                        });
                        firstpage = false;
                    }

                    #endregion

                    var text = element.DisplayName;
                    if (element.ElementType == ElementType.BoolElement)
                    {
                        // Only boolean-type elements get an amount row, and only if they or any
                        // descendant have a value to report; a null amount prints as an empty
                        // cell, 1234.5 as 1.234,50 €.
                        if (element.HasValueToReport || element.Descendants().Cast<GaapElement>().Any(e => e.HasValueToReport))
                        {
                            #region value rows with formating

                            var val1 = string.Format(cultureInfo.NumberFormat, "{0:C}", element.Value);
                            var val2 = string.Format(cultureInfo.NumberFormat, "{0:C}", element.Correction);
                            var val3 = string.Format(cultureInfo.NumberFormat, "{0:C}", element.Financial);

                            pdfFile.AddRow(new[] {text, val1, val2, val3}, level);

                            #endregion
                        }
                    }

                    // For a group start the rows come in this order: the amount row if any, the
                    // group name row with empty amount cells, then the column header row.
                    if (level < 1)
                    {
                        #region group-text row

                        pdfFile.AddRow(new[] {text, string.Empty, string.Empty, string.Empty}, level);

                        #endregion
                    }

                    if (element.PresentationLevel < 1)
                    {
                        #region table header row

                        pdfFile.AddRow(new[]
                        {
                            "Position", "Saldo" + Environment.NewLine + "Buchhaltung", "Korrekturwert", "Wert für das" + Environment.NewLine + "Finanzamt"
                        }, -2);

                        #endregion
                    }
                }
                // Closes the table of the last group.
                pdfFile.AddTable();
            }
        }
    }
}
