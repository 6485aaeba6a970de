/*
 * Builds report address records from one CRM contact: a main address taken from the mail category,
 * plus one record for each address in the shipping category. Each record pairs an address with the
 * contact's phone numbers, fax numbers, email entries, web entries and first contact person that
 * are associated with that address's id and carry the matching categories. The only shared state
 * is the contact given to the constructor, which every property reads again on each access.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers
{
    internal class ContactDataBuilder
    {
        private readonly IContact _contact;

        public ContactDataBuilder(IContact contact)
        {
            _contact = contact;
        }

        /// <summary>
        /// Never null: when the contact has no mail address, the record is built around a new
        /// CrmAddress, so the main address group always appears.
        /// </summary>
        public ContactData MainAddress
        {
            get
            {
                // The first address in the mail category is used. If none exists, an empty address
                // stands in, so the main address group still appears, with empty fields.
                IAddress address = _contact.Addresses.FirstOrDefault(a => a.Categories.Contains(CategoryIdentifiers.MailAddress)) ?? new CrmAddress();
                return CreateBusinessPartnerAddress(address, _contact);
            }
        }

        /// <summary>
        /// Deferred query, so each enumeration rebuilds the records. An address in both the mail
        /// and shipping categories appears here as well as in MainAddress.
        /// </summary>
        public IEnumerable<ContactData> AdditionalAddresses
        {
            get
            {
                return _contact.Addresses
                               .Where(a => a.Categories.Contains(CategoryIdentifiers.ShippingAddress))
                               .Select(a => CreateBusinessPartnerAddress(a, _contact));
            }
        }

        private ContactData CreateBusinessPartnerAddress(IAddress address, IContact contact)
        {
            var businessPartnerAddress = new ContactData
            {
                Address = address,
                ContactPersonName = GetContactPersonName(address.Id, contact),
                PhoneNumbers = GetPhoneNumbers(address.Id, contact),
                FaxNumbers = GetFaxNumbers(address.Id, contact),
                EmailAddresses = GetEmailAddresses(address.Id, contact),
                WebAddresses = GetWebAddresses(address.Id, contact)
            };
            return businessPartnerAddress;
        }

        private IEnumerable<IPhoneNumber> GetPhoneNumbers(Guid addressId, IContact contact)
        {
            // ToList fixes each list when the record is built, so later reads don't run the filter
            // again against the contact.
            return contact.PhoneNumbers.Where(p => IsPhoneNumber(p, addressId)).ToList();
        }

        private IEnumerable<IPhoneNumber> GetFaxNumbers(Guid addressId, IContact contact)
        {
            return contact.PhoneNumbers.Where(p => IsFaxNumber(p, addressId)).ToList();
        }

        private IEnumerable<IMessaging> GetEmailAddresses(Guid addressId, IContact contact)
        {
            return contact.MessagingList.Where(m => IsEmailAddress(m, addressId)).ToList();
        }

        private IEnumerable<IMessaging> GetWebAddresses(Guid addressId, IContact contact)
        {
            return contact.MessagingList.Where(m => IsWebAddress(m, addressId)).ToList();
        }

        private string GetContactPersonName(Guid addressId, IContact contact)
        {
            IContact link = contact.ContactPersons.FirstOrDefault(cp => IsContactPerson(cp, addressId));
            // Only the first associated person counts, and only its last name. Without one the
            // name is an empty string, not null.
            return link == null ? "" : link.LastName;
        }

        private bool IsPhoneNumber(IPhoneNumber phoneNumber, Guid addressId)
        {
            if (!IsAssociated(phoneNumber, addressId))
            {
                return false;
            }
            // Phone and fax are tested separately, so a number in both FaxNumber and one of these
            // four categories appears in both lists.
            return phoneNumber.Categories.Contains(CategoryIdentifiers.PhoneNumber1) ||
                   phoneNumber.Categories.Contains(CategoryIdentifiers.PhoneNumber2) ||
                   phoneNumber.Categories.Contains(CategoryIdentifiers.PhoneNumber3) ||
                   phoneNumber.Categories.Contains(CategoryIdentifiers.MobileNumber);
        }

        private bool IsFaxNumber(IPhoneNumber phoneNumber, Guid addressId)
        {
            if (!IsAssociated(phoneNumber, addressId))
            {
                return false;
            }
            return phoneNumber.Categories.Contains(CategoryIdentifiers.FaxNumber);
        }

        private bool IsEmailAddress(IMessaging messaging, Guid addressId)
        {
            if (!IsAssociated(messaging, addressId))
            {
                return false;
            }
            return messaging.Categories.Contains(CategoryIdentifiers.EmailAddress1) ||
                   messaging.Categories.Contains(CategoryIdentifiers.EmailAddress2);
        }

        private bool IsWebAddress(IMessaging messaging, Guid addressId)
        {
            if (!IsAssociated(messaging, addressId))
            {
                return false;
            }
            return messaging.Categories.Contains(CategoryIdentifiers.WebAddress);
        }

        private bool IsContactPerson(IContact contact, Guid addressId)
        {
            return IsAssociated(contact, addressId);
        }

        /// <summary>
        /// True when any association's Id equals the given id. For example, associations with ids A
        /// and B match address A but not C.
        /// </summary>
        private bool IsAssociated(IElement element, Guid associatedId)
        {
            return element.Associations.Values.Select(a => a.Id).Contains(associatedId);
        }
    }
}
