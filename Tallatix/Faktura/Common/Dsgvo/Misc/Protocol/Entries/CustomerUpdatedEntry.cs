namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Marked permanent because editing changes personal data.
    /// </summary>
    public class CustomerUpdatedEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerUpdatedEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Kunde {0} bearbeitet")
        {
        }
    }
}
