/*
 * Address-selection entry for vouchers, built on AbstractEntry with fixed text instead of a
 * context label.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
	public class ViewVoucherAddressSelectionEntry : AbstractEntry
    {
		public ViewVoucherAddressSelectionEntry()
			: base("Anschriften-Auswahl (Beleg) aufgerufen")
        {
        }
    }
}
