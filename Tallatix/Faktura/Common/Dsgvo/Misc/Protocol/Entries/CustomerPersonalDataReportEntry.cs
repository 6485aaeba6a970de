/*
 * Entry for viewing a customer's personal data report; WriteEntry keeps AbstractEntry's false
 * default.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class CustomerPersonalDataReportEntry : AbstractCustomerEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerPersonalDataReportEntry(CustomerInfo customerInfo)
                : base(customerInfo, "Auskunft zu Kunde {0} aufgerufen")
        {
        }
    }
}
