/*
 * Fixed-text entry for opening the customer Recherche view; WriteEntry comes from the base class.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
	public class ViewCustomerRechercheEntry : AbstractEntry
	{
		public ViewCustomerRechercheEntry()
			: base("Recherche (Kunden) aufgerufen")
        {
        }
    }
}
