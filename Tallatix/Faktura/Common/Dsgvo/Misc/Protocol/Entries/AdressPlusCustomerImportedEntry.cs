/*
 * Customer import entry built from customer info and a {0} text template handed to
 * AbstractCustomerEntry; WriteEntry remains false.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class AdressPlusCustomerImportedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AdressPlusCustomerImportedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} aus Adress PLUS/Kundenmanager in Kundenassistent übernommen")
        {
        }
    }
}
