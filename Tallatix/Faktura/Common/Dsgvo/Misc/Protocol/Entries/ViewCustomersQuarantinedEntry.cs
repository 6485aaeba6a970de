/*
 * Fixed-text entry for opening the list of blocked customers; WriteEntry is inherited.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class ViewCustomersQuarantinedEntry : AbstractEntry
    {
		public ViewCustomersQuarantinedEntry()
			: base("Liste gesperrter Kunden aufgerufen")
        {
        }
    }
}
