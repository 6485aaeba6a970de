/*
 * Entry for marking a customer active. It overrides WriteEntry to true, so DsgvoProtocol passes
 * true to ProtocolProvider.AddEntry.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class CustomerActivatedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerActivatedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} als aktiv gekennzeichnet")
        {
        }
    }
}
