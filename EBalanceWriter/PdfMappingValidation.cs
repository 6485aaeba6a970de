/*
 * Produces the list of faulty mappings. Fixed German notes come first. Then, for each sum field
 * the repository reports as invalid, it writes a row with the sum position and its amount,
 * followed by an indented table of its child positions. A separator closes each block.
 */
using System.Globalization;
using EBalanceData.Model;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    /// <summary>
    /// PdfMappingValidation.
    /// </summary>
    public class PdfMappingValidation : PdfBasicReport
    {
        public override string GetTitle()
        {
            return "Fehlerhafte Zuordnungen";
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

                // The intro text is written once, even when no invalid sum field follows.
                pdfFile.AddSeparator();
                pdfFile.AddLine("Folgende Zuordnungen verhindern eine Übertragung der E-Bilanz.");
                pdfFile.AddSmallLine(
                    "Wenn Sie Konten einer Summenposition zuordnen, dürfen den Unterpositionen keine Konten zugeordnet werden.");
                pdfFile.AddSmallLine("Verteilen Sie die Konten auf die Unterpositionen.");
                pdfFile.AddSeparator();
                pdfFile.AddSmallLine(
                    "Bei folgenden Taxonomie-Positionen stimmt der Wert der Summenposition nicht mit der Summe der Unterpositionen überein.");
                pdfFile.AddSeparator();

                foreach (GaapElement element in GaapElementsRepository.Instance.GetInvalidSumFields())
                {
                    string eleStr = element.MappingName + ": " + element.DisplayName;
                    // The amount shown for the sum position is its Value in de-DE currency; a null
                    // Value prints as an empty cell.
                    string financial = string.Format(cultureInfo.NumberFormat, "{0:C}", element.Value);
                    if (string.IsNullOrEmpty(element.MappingName))
                    {
                        eleStr = element.DisplayName;
                    }

                    #region mapped Gaap Element

                    pdfFile.CreateTable(
                        new[] {PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount});
                    pdfFile.AddRow(new[] {eleStr, financial}, 0);
                    pdfFile.AddTable();

                    #endregion

                    #region mapped Children

                    // The child table starts with an empty offset column, so children appear
                    // indented under the sum row.
                    pdfFile.CreateTable(new[]
                    {
                        PdfHelperSettings.WidthOffset,
                        PdfHelperSettings.WidthDynamic,
                        PdfHelperSettings.WidthAmount
                    });

                    // mapped Gaap children
                    foreach (GaapElement child in element.children)
                    {
                        // A child is listed only with a non-null value, and then only if the
                        // parent has no value or the child has a calculation; e.g. with parent
                        // 100, a plain child of 40 is left out, while a child with a calculation
                        // is shown.
                        if (child.Value != null)
                        {
                            if (element.Value == null || child.HasCalculation)
                            {
                                string text = child.MappingName + ": " + child.DisplayName;
                                if (string.IsNullOrEmpty(child.MappingName))
                                {
                                    text = child.DisplayName;
                                }
                                string value = string.Format(cultureInfo.NumberFormat, "{0:C}", child.Value);
                                pdfFile.AddRow(new[]
                                {
                                    "", text, value
                                });
                            }
                        }
                    }
                    pdfFile.AddTable();
                    pdfFile.AddSeparator();

                    #endregion
                }
            }
        }
    }
}
