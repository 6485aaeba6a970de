namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Marked permanent so locking a customer stays traceable.
    /// </summary>
    public class CustomerQuarantinedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerQuarantinedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} gesperrt")
        {
        }
    }
}
