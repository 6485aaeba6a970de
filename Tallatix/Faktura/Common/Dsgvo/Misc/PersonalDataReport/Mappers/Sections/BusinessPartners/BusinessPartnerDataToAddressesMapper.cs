/*
 * Turns a contact's addresses into report groups: the main address first under a caller-supplied
 * label, then each additional address. MapDataToModel passes the lazily yielded group sequence to
 * ReportModelBuilder.WithGroups. Each group lists company name, name, supplement, contact person,
 * the full postal address, then phone, fax, email and web entries, and ends with a separator.
 */
using System.Collections.Generic;
using System.Linq;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels;
using Valvavel.Facility.Crm;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections.BusinessPartners
{
    /// <summary>
    /// Maps contact data to adresses model part.
    /// </summary>
    internal class BusinessPartnerDataToAddressesMapper : ContactDataToModelMapper
    {
        /// <summary>
        /// Header used only for the main address group; additional addresses get their own header
        /// below.
        /// </summary>
        private readonly string _mainAddressLabel;

        #region Constructors

        /// <summary>
        /// <see cref="BusinessPartnerDataToAddressesMapper"/> class constructor.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="mainAddressLabel">Label of the main address.</param>
        public BusinessPartnerDataToAddressesMapper(IContact contact, string mainAddressLabel)
            : base(contact)
        {
            _mainAddressLabel = mainAddressLabel;
        }

        #endregion

        #region Public Methods and Operators

        /// <inheritdoc />
        public override ReportModel MapDataToModel(ReportModel model)
        {
            // Adds one group per address to the model and returns the builder's result.
            return ReportModelBuilder.WithGroups(model, MapDataToAddresses());
        }

        #endregion

        #region Methods

        /// <summary>
        /// Iterator method: nothing runs, including the ContactDataBuilder construction, until the
        /// caller enumerates the result.
        /// </summary>
        private IEnumerable<Group> MapDataToAddresses()
        {
            var dataBuilder = new ContactDataBuilder(Contact);

            // The main address is yielded first even when there are no additional addresses.
            yield return MapAddressToGroup(_mainAddressLabel, dataBuilder.MainAddress);

            // Only the first additional address gets this header, and with no additional addresses
            // it never appears. For three extra addresses the headers are "Weitere Anschriften",
            // "" and "".
            var groupHeader = "Weitere Anschriften";
            // The Select lambda captures groupHeader and runs lazily per element. Clearing the
            // variable after the first yield therefore changes the header of later groups;
            // materializing the Select before the loop would give every group the header.
            foreach (var group in dataBuilder.AdditionalAddresses.Select(data => MapAddressToGroup(groupHeader, data)))
            {
                yield return group;
                groupHeader = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Read the nested calls inside out. A new group gets the header, then items in order:
        /// company name, first and last name, supplement, contact person, address, phone, fax,
        /// email, web, then a separator. The address item receives street and number, postal code
        /// and city, then country through chained WithValue calls. data.Address and the four
        /// sequences must not be null; Select throws ArgumentNullException on a null source.
        /// </summary>
        private static Group MapAddressToGroup(string header, ContactData data)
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
                                                            data.Address.CompanyName)),
                                                    ReportModelBuilder.WithValue(
                                                        ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), AddressLabels.Name),
                                                        data.Address.FirstName,
                                                        data.Address.LastName)),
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
    }
}
