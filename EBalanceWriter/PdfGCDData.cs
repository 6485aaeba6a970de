/*
 * Prints the master data as one two-column table: one row per report GCD element, holding its
 * display name and report value, with the element's presentation level passed along with each row.
 */
using System.Collections.Generic;
using EBalanceData.Model;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    /// <summary>
    /// PdfGCDData.
    /// </summary>
    public class PdfGCDData : PdfBasicReport
    {
        public override string GetTitle()
        {
            return "E-Bilanz Stammdaten";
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
                // The list is read once before the table is built; an empty list still creates and
                // adds the table, with no rows in it.
                IList<GcdElement> gcdelements = GcdElementsRepository.Instance.GetReportElements(false);      //gets GCD rows

                pdfFile.CreateTable(new[]
                {
                    PdfHelperSettings.WidthDynamic, -60
                });

                foreach (GcdElement element in gcdelements)
                {
                    pdfFile.AddRow(new[]
                    {
                        element.DisplayName, element.ReportValue
                    }, element.PresentationLevel);
                }
                pdfFile.AddTable();
            }
        }
    }
}
