using System;
using System.Globalization;
using System.Linq;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    // Pdf Ausgabe Berichtigung des Gewinns bei Wechsel der Gewinnermittlungsart (Übergangsgewinnermittlung)
    public class PdfTransitionProfitsLosses :  PdfBasicReport
    {
        /// <summary>
        /// Gets the report title
        /// </summary>
        public override string GetTitle()
        {
            return "Berichtigung des Gewinns bei Wechsel der Gewinnermittlungsart";
        }

        /// <summary>
        /// Die PDF-Ausgabe ist standardmäßig Quer-Format. Specifies whether zu erstellende Datei IsOrientationPortrait Hochformat ist.
        /// </summary>
        /// <returns>true = Hochformat oder false = Querformat</returns>
        protected override bool IsOrientationPortrait()
        {
            return true;
        }

        /// <summary>
        /// Schreibt die Inhalte in die PDF-Datei. Writes the report data.
        /// </summary>
        /// <param name="pdfFile">Der Datei-Handler</param>
        protected override void WriteReportData(PdfHelperDocument pdfFile)
        {
            if (pdfFile == null)
            {
                return;
            }

            // Amounts are always formatted in German currency style, whatever the machine locale.
            // For example, 1234.5 prints as "1.234,50 €".
            var culture = new CultureInfo("de-DE");

            // SectionType is treated as bit flags. An element is kept if it shares any bit with
            // DocumentEntryBaseType.
            var filterSectionType = Convert.ToInt32(SectionType.DocumentEntryBaseType);
            var presentationGaapElements =
                GaapElementsRepository.Instance.GetPresentationGaapElements().Where(
                    g => ((int)g.SectionType & filterSectionType) > 0);

            // Erzeuge Tabelle
            pdfFile.CreateTable(new[] { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount });
            
            // Kopfdaten
            pdfFile.AddRow(new[] { "Position", "Wert" }, -2);

            // Daten
            foreach (var gaapElement in presentationGaapElements)
            {
                string taxonomyElement = gaapElement.DisplayName;

                // Only report elements get a row. Other element types are left out, including
                // their names.
                if (gaapElement.ElementType == ElementType.ReportElement)
                {
                    // An element with no Financial value still prints its name, with an empty
                    // amount cell.
                    string amount = gaapElement.Financial.HasValue ? string.Format(culture.NumberFormat, "{0:C}", gaapElement.Financial) : string.Empty;
                    var values = new[] { taxonomyElement, amount };

                    // Data rows are shifted one level deeper than the presentation level. The
                    // header above uses level -2.
                    pdfFile.AddRow(values, gaapElement.PresentationLevel + 1);
                }
            }

            // Ende
            pdfFile.AddTable();
        }
    }
}
