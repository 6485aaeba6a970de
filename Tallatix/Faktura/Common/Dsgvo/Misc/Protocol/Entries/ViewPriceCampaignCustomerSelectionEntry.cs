/*
 * Selection entry whose text resolves to "Kunden-Auswahl (Preisaktion) aufgerufen"; it is
 * parameterless, so AddEntry<TEntry>() accepts it.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class ViewPriceCampaignCustomerSelectionEntry : AbstractCustomerSelectionEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewPriceCampaignCustomerSelectionEntry()
                : base("Preisaktion")
        {
        }
    }
}
