/*
 * Fixed-text entry for opening the eCommerce view with its customer list; WriteEntry is inherited.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class ViewECommerceEntry : AbstractEntry
    {
		public ViewECommerceEntry()
			: base("eCommerce-View mit Kunden-Liste aufgerufen")
        {
        }
    }
}
