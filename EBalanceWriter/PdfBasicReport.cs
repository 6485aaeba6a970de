using System.Globalization;
using EBalanceData;

namespace EBalanceWriter
{
    public abstract class PdfBasicReport
    {
        /// <summary>
        /// The de-DE culture fixes decimal and thousands separators regardless of the machine's
        /// locale.
        /// </summary>
        private CultureInfo ci = new CultureInfo("de-DE");

        public abstract string GetTitle();

        public static string GetAuthor()
        {
            return "E-Bilanz Lannetra-Tallatix (" + BasicData.Application + ")";
        }

        protected abstract bool IsOrientationPortrait();

        /// <summary>
        /// createReport: PDF Page is created and text is written into the PDF file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="pdfFile"></param>
        /// <param name="bookmark"></param>
        /// <returns></returns>
        public PdfHelperDocument CreateReport(string fileName, PdfHelperDocument pdfFile, string bookmark)
        {
            if (pdfFile != null)
            {
                pdfFile.AddPage(IsOrientationPortrait());
            }
            else
            {
                pdfFile = new PdfHelperDocument();
                pdfFile.OpenDocument(GetTitle(), GetAuthor(), IsOrientationPortrait());
            }

            // The bookmark is added before the header so that it points to the start of this
            // report.
            pdfFile.AddBookmark(bookmark);

            WriteReportHeader(pdfFile, GetTitle());

            //add all the documents text lines.
            WriteReportData(pdfFile);

            // If the document is not to be added to a DocumentManager (ReportManager), we must close and save it.
            if (!string.IsNullOrEmpty(fileName))
            {
                pdfFile.CloseDocument();
                pdfFile.Save(fileName);
            }

            return pdfFile;
        }

        /// <summary>
        /// WriteReportHeader: E-Bilanz-Report Header title is written into a PDF file
        /// </summary>
        /// <param name="pdfFile"></param>
        /// <param name="titleText"></param>
        protected virtual void WriteReportHeader(PdfHelperDocument pdfFile, string titleText)
        {
            if (pdfFile != null)
            {
                pdfFile.AddTitle(titleText, BasicData.ReportSubtitle);
            }
        }

        protected abstract void WriteReportData(PdfHelperDocument pdfFile);

        /// <summary>
        /// A null value yields an empty string, and 1234.5 becomes "1.234,50".
        /// </summary>
        protected string ConvertValueToText(decimal? value)
        {
            return string.Format(ci.NumberFormat, "{0:N2}", value);
        }
    }
}
