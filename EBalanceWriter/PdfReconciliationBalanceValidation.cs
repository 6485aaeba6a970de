/*
 * Writes a portrait PDF of the reconciliation positions from
 * GaapElementsRepository.GetInvalidReconciliationsBalance, after the same German explanatory
 * header used for the balance check. Each position gets a two-column table with its label and
 * ReconciliationBalance. A three-column table follows with the children that have a
 * ReconciliationBalance, indented by an empty first cell. A separator then ends the position.
 * Amounts use de-DE currency formatting.
 */
using System.Globalization;
using System.Linq;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    // Pdf Ausgabe für Fehlerhafte Zuordnung der Überleitungsrechnung
    public class PdfReconciliationBalanceValidation : PdfBasicReport
    {
        /// <summary>
        /// Gets the report title
        /// </summary>
        public override string GetTitle()
        {
            return "Fehlerhafte Kontenzuordnungen";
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
            // A null document handler makes the method return without writing anything.
            if (pdfFile == null)
            {
                return;
            }

            // Fixed to de-DE rather than the thread culture; for example, a balance of -250
            // formats as "-250,00 €".
            var culture = new CultureInfo("de-DE");

            // Header
            pdfFile.AddSeparator();
            pdfFile.AddLine("Folgende Zuordnungen verhindern eine Übertragung der E-Bilanz.");
            pdfFile.AddSmallLine("Wenn Sie Konten einer Summenposition zuordnen, dürfen den Unterpositionen keine Konten zugeordnet werden.");
            pdfFile.AddSmallLine("Verteilen Sie die Konten auf die Unterpositionen.");
            pdfFile.AddSeparator();
            pdfFile.AddSmallLine("Bei folgenden Taxonomie-Positionen stimmt der Wert der Summenposition nicht mit der Summe der Unterpositionen überein.");
            pdfFile.AddSeparator();

            // Data
            var invalidReconciliationBalances = GaapElementsRepository.Instance.GetInvalidReconciliationsBalance();
            foreach (var invalidReconciliationBalance in invalidReconciliationBalances)
            {
                string taxonomyElement = invalidReconciliationBalance.MappingName + ": " + invalidReconciliationBalance.DisplayName;
                // A null ReconciliationBalance is formatted by string.Format as an empty string,
                // leaving the amount cell blank.
                var amount = string.Format(culture.NumberFormat, "{0:C}", invalidReconciliationBalance.ReconciliationBalance);
                // Without a mapping name, only the display name is used, so the label never starts
                // with ": ".
                if (string.IsNullOrEmpty(invalidReconciliationBalance.MappingName))
                {
                    taxonomyElement = invalidReconciliationBalance.DisplayName;
                }

                // erzeuge Kopfzeile
                pdfFile.CreateTable(new [] { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount });
                pdfFile.AddRow(new[] { taxonomyElement, amount }, 0);
                pdfFile.AddTable();

                // erzeuge Daten
                pdfFile.CreateTable(new[] { PdfHelperSettings.WidthOffset, PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount });

                // Only children with a ReconciliationBalance are considered. Cast throws
                // InvalidCastException if an entry of children is not a GaapElement.
                foreach (var child in invalidReconciliationBalance.children.Cast<EBalanceData.Model.GaapElement>().Where(child => child.ReconciliationBalance.HasValue))
                {
                    // child has value and (parent has no value or child has calculation)
                    if (invalidReconciliationBalance.ReconciliationBalance.HasValue && !child.HasCalculation)
                    {
                        // Example: for a parent with balance 100, a child without calculation is
                        // skipped. The same child is printed when the parent has no balance or the
                        // child has a calculation.
                        continue;
                    }

                    string childTaxonomyElement = child.MappingName + ": " + child.DisplayName;
                    if (string.IsNullOrEmpty(child.MappingName))
                    {
                        childTaxonomyElement = child.DisplayName;
                    }
                    var childAmount = string.Format(culture.NumberFormat, "{0:C}", child.ReconciliationBalance);

                    // The empty first cell fills the WidthOffset column, so the child label sits
                    // to the right of the parent's label column.
                    pdfFile.AddRow(new[] { "", childTaxonomyElement, childAmount }, -1);
                }
                // Called even when no child row was written. The separator then divides this
                // position from the next.
                pdfFile.AddTable();
                pdfFile.AddSeparator();
            }
        }
    }
}
