/*
 * Builds the single address group, headed "Anschrift", of a commission recipient's report. Only
 * the main address from ContactDataBuilder is used. Company name and first and last name come from
 * the contact itself, not from the address record. Supplement, contact person, postal address and
 * communication entries come from the ContactData, and the group ends with a separator.
 */
using System.Collections.Generic;
using System.Linq;
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections.CommissionRecipients
{
    /// <summary>
    /// Maps contact data to adresses model part.
    /// </summary>
    internal class CommissionRecipientDataToAddressesMapper : ContactDataToModelMapper
    {
        #region Constructors

        /// <summary>
        /// <see cref="CommissionRecipientDataToAddressesMapper"/> class constructor.
        /// </summary>
        /// <param name="contact">The contact.</param>
        public CommissionRecipientDataToAddressesMapper(IContact contact)
            : base(contact)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <inheritdoc />
        public override ReportModel MapDataToModel(ReportModel model)
        {
            // WithGroups receives a one-element sequence produced lazily by MapDataToAddresses.
            return ReportModelBuilder.WithGroups(model, MapDataToAddresses());
        }

        #endregion

        #region Methods

        /// <summary>
        /// Iterator: the ContactDataBuilder is constructed only when the sequence is enumerated,
        /// and additional addresses are never read.
        /// </summary>
        private IEnumerable<Group> MapDataToAddresses()
        {
            var contactDataBuilder = new ContactDataBuilder(Contact);

            // Contact is passed separately because the company and name items read IContact
            // fields, not data.Address.
            yield return MapAddressToGroup("Anschrift", Contact, contactDataBuilder.MainAddress);
        }

        /// <summary>
        /// Nested calls read inside out: header, then company name, first and last name from
        /// contact, supplement, contact person, address, phone, fax, email and web, then a
        /// separator. The address item chains street and number, postal code and city, then country
        /// under one label. Phone and fax show each LocalNumber, email each Email, web each Url.
        /// data.Address and the four sequences must be non-null, since a null sequence makes Select
        /// throw ArgumentNullException.
        /// </summary>
        private static Group MapAddressToGroup(string header, IContact contact, ContactData data)
        {
            return
                ReportModelBuilder.WithSeparator(
                    ReportModelBuilder.WithItem(
                        ReportModelBuilder.WithItem(
                            ReportModelBuilder.WithItem(
                                ReportModelBuilder.WithItem(
                                    ReportModelBuilder.WithItem(
                                        ReportModelBuilder.WithItem(
                                            ReportModelBuilder.WithItem(
                                                ReportModelBuilder.WithItem(
                                                    ReportModelBuilder.WithItem(
                                                        ReportModelBuilder.WithHeader(
                                                            ReportModelBuilder.NewGroup(),
                                                            header),
                                                        ReportModelBuilder.WithValue(
                                                            ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.CompanyName),
                                                            contact.CompanyName)),
                                                    ReportModelBuilder.WithValue(
                                                        ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.Name),
                                                        contact.FirstName,
                                                        contact.LastName)),
                                                ReportModelBuilder.WithValue(
                                                    ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.Supplement),
                                                    data.Address.Supplement)),
                                            ReportModelBuilder.WithValue(
                                                ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.ContactPerson),
                                                data.ContactPersonName)),
                                        ReportModelBuilder.WithValue(
                                            ReportModelBuilder.WithValue(
                                                ReportModelBuilder.WithValue(
                                                    ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.Address),
                                                    data.Address.Street,
                                                    data.Address.StreetNumber),
                                                data.Address.PostalCode,
                                                data.Address.City),
                                            data.Address.Country)),
                                    ReportModelBuilder.WithValues(
                                        ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.PhoneNumber),
                                        data.PhoneNumbers.Select(p => p.LocalNumber))),
                                ReportModelBuilder.WithValues(
                                    ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.FaxNumber),
                                    data.FaxNumbers.Select(p => p.LocalNumber))),
                            ReportModelBuilder.WithValues(
                                ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.EmailAddress),
                                data.EmailAddresses.Select(m => m.Email))),
                        ReportModelBuilder.WithValues(
                            ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.WebAddress),
                            data.WebAddresses.Select(m => m.Url))));
        }
        #endregion
    }
}
