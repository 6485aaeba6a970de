/*
 * Writes the result-use section. For each report element of the ResultUse section it writes the
 * name as a line, an optional comment table, and then a table with the value or explanation text.
 * The value table is always written, even when the report value is empty.
 */
using EBalanceData.Interfaces;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    /// <summary>
    /// PdfIncomeUse.
    /// </summary>
    public class PdfIncomeUse : PdfBasicReport
    {
        public override string GetTitle()
        {
            return "Ergebnisverwendung";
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
                SectionType sectionType = SectionType.ResultUse;

                #region Table

                // Elements come from GetReportElements with the Report filter, in the order the
                // repository returns them.
                foreach (IReportGaapElement element in GaapElementsRepository.Instance.GetReportElements(sectionType, TaxonomyFilterTypes.Report))
                {
                    //add values row
                    pdfFile.AddLine(element.DisplayName);
                    //add comment row if comment is not empty
                    if (!string.IsNullOrEmpty(element.Comment))
                    {
                        pdfFile.CreateTable(new[]
                        {
                            PdfHelperSettings.WidthOffset, 35, PdfHelperSettings.WidthDynamic
                        });
                        pdfFile.AddRow(new[]
                        {
                            "", "Kommentar:", PdfHelperDocument.CheckNewLine(element.Comment)
                        }, -1);
                        //table add start
                        pdfFile.AddTable();
                    }
                    //value or text
                    pdfFile.CreateTable(new[]
                    {
                        PdfHelperSettings.WidthOffset, 35, PdfHelperSettings.WidthDynamic
                    });
                    // The cast assumes each element is a GaapElement and throws
                    // InvalidCastException otherwise; boolean-type elements get the caption
                    // "Wert", all others "Erläuterungen:".
                    pdfFile.AddRow(new[]
                    {
                        "", ((GaapElement) element).ElementType == ElementType.BoolElement ? "Wert" : "Erläuterungen:", PdfHelperDocument.CheckNewLine(element.ReportValue)
                    }, -1);

                    //table add start
                    pdfFile.AddTable();
                }
                #endregion
            }
        }
    }
}
