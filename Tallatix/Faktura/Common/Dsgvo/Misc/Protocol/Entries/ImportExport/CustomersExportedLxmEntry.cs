/*
 * Fixed-text entry for a customer export to the mobile target; WriteEntry is left to the base
 * class.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.ImportExport
{
    public class CustomersExportedLxmEntry : AbstractEntry
    {
		public CustomersExportedLxmEntry()
			: base("Kunden nach Tallatix mobile exportiert")
        {
        }
    }
}
