/*
 * Fixed-text entry for a customer export to Sync4; WriteEntry is left to the base class.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.ImportExport
{
    public class CustomersExportedSync4Entry : AbstractEntry
    {
		public CustomersExportedSync4Entry()
			: base("Kunden nach Sync4 exportiert")
        {
        }
    }
}
