using System;
using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Members of the scraper base that a scraper calls only under their obfuscated names (TorvaNo's photoTAN and
    /// two-step paths). Their code is not here: they do nothing but report that, and the jobs that need them stop.
    /// </summary>
    public partial class BACWebScraper
    {
        protected void sKm5sDJ21v(BACMessage message, BACDialogTypes dialogType)
        {
            throw new NotSupportedException("Hidden member sKm5sDJ21v is not available.");
        }

        protected string MIr5TaSZ1u(BACMessage message)
        {
            throw new NotSupportedException("Hidden member MIr5TaSZ1u is not available.");
        }

        /// <summary>The query of a dialog step (photo-TAN), as other scrapers name sKm5sDJ21v.</summary>
        protected void RequestQueryMessage(BACMessage message, BACDialogTypes dialogType)
        {
            sKm5sDJ21v(message, dialogType);
        }

        /// <summary>The question that a two-step message waits on, as other scrapers name MIr5TaSZ1u.</summary>
        protected string GetRequestedQuestion(BACMessage message)
        {
            return MIr5TaSZ1u(message);
        }
    }
}
