using EBalanceData.Model;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    // Pdf Ausgabe für Sonder-/Ergänzungsbilanz
    public class PdfSupplementBalance : PdfBasicReport
    {
        /// <summary>
        /// Gets the report title
        /// </summary>
        public override string GetTitle()
        {
            return "Sonder-/Ergänzungsbilanz";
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
            // The repository is read before the null check. Without a supplement balance nothing
            // is written, not even the separators.
            GaapElement supplementBalance = SupplementBalanceRepository.Instance.GetSupplementBalance();

            if (pdfFile == null || supplementBalance == null)
            {
                return;
            }

            // Trenner;
            pdfFile.AddSeparator();

            // Kopfbereich
            pdfFile.AddLine("Freitextfeld:");
            // The free text comes from Text and the footnote comes from Value. Both are printed as
            // small lines.
            pdfFile.AddSmallLine(supplementBalance.Text);

            // Trenner;
            pdfFile.AddSeparator();

            // Daten
            pdfFile.AddLine("Fußnote:");
            // Value is passed through object so it can be cast to string for printing.
            pdfFile.AddSmallLine((string)(object)supplementBalance.Value);

            // Trenner;
            pdfFile.AddSeparator();
        }
    }
}
