/*
 * Entry for unlocking a customer. It overrides WriteEntry to true, which DsgvoProtocol forwards to
 * ProtocolProvider.AddEntry.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class CustomerQuarantineDischargedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerQuarantineDischargedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} entsperrt")
        {
        }
    }
}
