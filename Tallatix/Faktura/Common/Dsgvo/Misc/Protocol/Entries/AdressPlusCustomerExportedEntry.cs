/*
 * Customer entry that hands the customer info and a {0} text template to AbstractCustomerEntry;
 * WriteEntry stays false.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class AdressPlusCustomerExportedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AdressPlusCustomerExportedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} nach Adress PLUS/Kundenmanager abgleichen")
        {
        }
    }
}
