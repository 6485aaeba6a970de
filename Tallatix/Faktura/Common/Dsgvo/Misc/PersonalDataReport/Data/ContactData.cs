/*
 * Holds one address of a contact with its contact person and its phone, fax, email and web
 * entries. ContactDataBuilder supplies these as MainAddress and AdditionalAddresses, and the
 * address mappers read LocalNumber, Email and Url from them.
 */
using System.Collections.Generic;
using Valvavel.Facility.Crm;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data
{
    internal class ContactData
    {
        #region Public Properties

        public IAddress Address { get; set; }

        public string ContactPersonName { get; set; }

        public IEnumerable<IPhoneNumber> PhoneNumbers { get; set; }

        public IEnumerable<IPhoneNumber> FaxNumbers { get; set; }

        public IEnumerable<IMessaging> EmailAddresses { get; set; }

        public IEnumerable<IMessaging> WebAddresses { get; set; }

        #endregion
    }
}
