/*
 * Entry for opening a customer; the customer info and a {0} template go to AbstractCustomerEntry,
 * and WriteEntry stays false.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class CustomerOpenedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerOpenedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} aufgerufen")
        {
        }
    }
}
