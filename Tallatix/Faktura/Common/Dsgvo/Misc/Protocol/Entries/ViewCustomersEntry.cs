/*
 * Fixed-text entry for opening the customer list; WriteEntry is inherited.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class ViewCustomersEntry : AbstractEntry
    {
		public ViewCustomersEntry()
			: base("Kunden-Liste aufgerufen")
        {
        }
    }
}
