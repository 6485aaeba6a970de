using Valvavel.Facility.Crm;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Mapper
{
    /// <summary>
    /// Static mapper methods.
    /// </summary>
    internal class ContactToCustomerInfoMapper
    {
        #region Public methods 

        /// <summary>
        /// Maps a contact to a customer information.
        /// </summary>
        /// <param name="contact"></param>
        /// <returns></returns>
        internal static CustomerInfo MapContactToCustomerInfo(IContact contact)
        {
            // The last name goes into Name; there is no separate last name field.
            var customerInfo = new CustomerInfo()
            {
                CompanyName = contact.CompanyName,
                Number = contact.Number,
                Firstname = contact.FirstName,
                Name = contact.LastName
            };

            return customerInfo;
        }

        #endregion
    }
}
