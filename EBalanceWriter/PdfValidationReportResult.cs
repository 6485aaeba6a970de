namespace EBalanceWriter
{
    // Pdf Ausgabe Ergebnis der Prüfung
    public class PdfValidationReportResult : PdfBasicReport
    {
        private readonly string _validationResult;

        /// <summary>
        /// Intialisiert die PDF-Ausgabe für "PDF Ergebnisreport"
        /// </summary>
        /// <param name="validationResult">Validationmeldung</param>
        public PdfValidationReportResult(string validationResult)
        {
            // The message is kept unchanged and printed only when the report data is written.
            _validationResult = validationResult;
        }

        /// <summary>
        /// Gets the report title
        /// </summary>
        public override string GetTitle()
        {
            return "Ergebnis der Prüfung";
        }

        /// <summary>
        /// Die PDF-Ausgabe ist standardmäßig Quer-Format. Specifies whether zu erstellende Datei IsOrientationPortrait im Hochformat oder im Querformat ist.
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

            // The whole validation message is written as one small line, as given to the
            // constructor.
            pdfFile.AddSmallLine(_validationResult);
        }

        /// <summary>
        /// Writes the report header
        /// </summary>
        /// <param name="pdfFile">Der Datei-Handler</param>
        /// <param name="titleText">The title text.</param>
        protected override void WriteReportHeader(PdfHelperDocument pdfFile, string titleText)
        {
            if (pdfFile == null)
            {
                return;
            }

            // This replaces the base header so that only the title is printed, with an empty
            // second text.
            pdfFile.AddTitle(titleText, "");
        }
    }
}
