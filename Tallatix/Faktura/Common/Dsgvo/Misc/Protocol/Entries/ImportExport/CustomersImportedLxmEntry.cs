/*
 * Fixed-text entry for a customer import from the mobile source; unlike the export entries, it
 * forces WriteEntry to true.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.ImportExport
{
    public class CustomersImportedLxmEntry : AbstractEntry
    {
		public override bool WriteEntry { get { return true; } }

		public CustomersImportedLxmEntry()
			: base("Kunden aus Tallatix mobile importiert")
        {
        }
    }
}
