/*
 * Address-selection entry for subscription templates; it derives directly from AbstractEntry, not
 * from the customer-selection base.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
	public class ViewSubscriptionTemplateAddressSelectionEntry : AbstractEntry
    {
		public ViewSubscriptionTemplateAddressSelectionEntry()
			: base("Anschriften-Auswahl (Abovorlage) aufgerufen")
        {
        }
    }
}
