/*
 * Fixed-text entry for a customer export through the API; WriteEntry is inherited.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.ImportExport
{
    public class CustomersExportedApiEntry : AbstractEntry
    {
		public CustomersExportedApiEntry()
			: base("Kunden über API exportiert")
        {
        }
    }
}
