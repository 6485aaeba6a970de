/*
 * Entry for deleting a customer and all dependent data; WriteEntry is forced to true, and the
 * template has a {0} placeholder.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class CustomerDeletedEntry : AbstractCustomerEntry
    {
		public override bool WriteEntry { get { return true; } }

		public CustomerDeletedEntry(CustomerInfo customerInfo)
			: base(customerInfo, "Kunde {0} mit allen abhängigen Daten gelöscht")
        {
        }
    }
}
