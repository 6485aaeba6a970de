using HtmlAgilityPack;
using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper
{
    public partial class CommerzbankScraper : BACWebScraper
    {
        /// <summary>
        /// Reads the turnover table that the export link of a statement page downloads (CSV, ';'-separated). Row 0 is
        /// the line of column names, the bookings follow; the scraper stays on the statement page.
        /// </summary>
        private class TransactionTableParser
        {
            private readonly CommerzbankScraper scraper;
            private readonly HtmlNode exportLink;

            public TransactionTableParser(CommerzbankScraper scraper, HtmlNode exportLink)
            {
                this.scraper = scraper;
                this.exportLink = exportLink;
            }

            public CsvDocument ReadTable()
            {
                HtmlDocument page = scraper.currentDoc;
                try
                {
                    string text = scraper.Load(exportLink).Text;
                    CsvDocument table = new CsvDocument { DelimiterCharacter = ';', OptionColumnsInFirstLine = false };
                    table.Load(text.Replace("\r\n", "\n").Replace("\n", table.NewLineSeparator));
                    return table;
                }
                finally
                {
                    scraper.currentDoc = page;
                }
            }
        }
    }
}
