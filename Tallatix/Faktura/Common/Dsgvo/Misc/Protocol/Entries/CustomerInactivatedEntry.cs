/*
 * Entry for marking a customer inactive. It overrides WriteEntry to true, so DsgvoProtocol passes
 * true to ProtocolProvider.AddEntry.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class CustomerInactivatedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerInactivatedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} als inaktiv gekennzeichnet")
        {
        }
    }
}
