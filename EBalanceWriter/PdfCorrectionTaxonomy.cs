/*
 * Lists every corrected position of the selected sections. Each presentation GAAP element that
 * carries a correction element gets a name line, followed by up to three small tables for the
 * correction comment, the explanation text and the correction amount. Each table is created and
 * closed right away, so a missing part leaves no empty table behind. Sections are chosen as in the
 * corrected balance report: income statement, plus balance when the statement type is commercial.
 */
using System.Globalization;
using System.Linq;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    /// <summary>
    /// PdfCorrectionTaxonomy.
    /// </summary>
    public class PdfCorrectionTaxonomy : PdfBasicReport
    {
        public override string GetTitle()
        {
            return "Übersicht der Korrekturen";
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

                #region section

                SectionType sectionType = SectionType.IncomeStatement;
                if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Commercial)
                {
                    sectionType |= SectionType.Balance;
                }

                #endregion

                foreach (GaapElement element in GaapElementsRepository.Instance.GetPresentationGaapElements().Where(g => (g.SectionType & sectionType) > 0))
                {
                    CorrectionElement correction = element.CorrectionElement;
                    // Elements without a correction element are skipped and write nothing.
                    if (correction != null)
                    {
                        // The label is "MappingName: DisplayName"; with an empty or null mapping
                        // name only the display name is used, so no leading ": " appears.
                        string eleStr = element.MappingName + ": " + element.DisplayName;
                        if (string.IsNullOrEmpty(element.MappingName))
                        {
                            eleStr = element.DisplayName;
                        }
                        pdfFile.AddLine(eleStr);

                        #region comment

                        //add comment row if comment is not empty
                        if (!string.IsNullOrEmpty(correction.Comment))
                        {
                            // Three columns: an empty offset cell, the caption, and the text in
                            // the remaining dynamic column.
                            pdfFile.CreateTable(new[]
                            {
                                PdfHelperSettings.WidthOffset, 35, PdfHelperSettings.WidthDynamic
                            });
                            pdfFile.AddRow(new[]
                            {
                                "", "Kommentar:", PdfHelperDocument.CheckNewLine(correction.Comment)
                            }, -1);
                            //table add start
                            pdfFile.AddTable();
                        }

                        #endregion

                        #region text

                        // The explanation text gets its own table, whether or not a comment was
                        // written.
                        if (!string.IsNullOrEmpty(correction.Text))
                        {
                            pdfFile.CreateTable(new[]
                            {
                                PdfHelperSettings.WidthOffset, 35, PdfHelperSettings.WidthDynamic
                            });
                            pdfFile.AddRow(new[]
                            {
                                "", "Erläuterungen:", PdfHelperDocument.CheckNewLine(correction.Text)
                            }, -1);
                            //table add start
                            pdfFile.AddTable();
                        }

                        #endregion

                        #region value

                        // A null correction value writes no amount table; zero is still printed,
                        // as 0,00 €.
                        if (correction.Value != null)
                        {
                            pdfFile.CreateTable(new[]
                            {
                                PdfHelperSettings.WidthOffset, PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount
                            });
                            string val = string.Format(cultureInfo.NumberFormat, "{0:C}", correction.Value);
                            pdfFile.AddRow(new[]
                            {
                                "", "Korrekturwert:", val
                            }, -1);

                            //table add start
                            pdfFile.AddTable();
                        }

                        #endregion
                    }
                }
            }
        }
    }
}
