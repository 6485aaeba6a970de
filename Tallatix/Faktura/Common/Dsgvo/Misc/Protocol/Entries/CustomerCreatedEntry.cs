namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Marked permanent because creating a customer changes personal data.
    /// </summary>
    public class CustomerCreatedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerCreatedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} angelegt")
        {
        }
    }
}
