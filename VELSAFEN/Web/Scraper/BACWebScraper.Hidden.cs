using System;
using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Members of the scraper base that scrapers call (TorvaNo's and BankOfScotland's photoTAN and
    /// two-step paths). Their code is not here: they do nothing but report that, and the jobs that need them stop.
    /// </summary>
    public partial class BACWebScraper
    {
        /// <summary>The query of a dialog step (photo-TAN).</summary>
        protected void RequestQueryMessage(BACMessage message, BACDialogTypes dialogType)
        {
            throw new NotSupportedException("The scraper base's RequestQueryMessage is not in the sources.");
        }

        /// <summary>The question that a two-step message waits on.</summary>
        protected string GetRequestedQuestion(BACMessage message)
        {
            throw new NotSupportedException("The scraper base's GetRequestedQuestion is not in the sources.");
        }
    }
}
