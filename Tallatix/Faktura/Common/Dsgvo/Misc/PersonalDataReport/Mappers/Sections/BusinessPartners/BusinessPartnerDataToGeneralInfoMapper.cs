/*
 * Adds a general info group for a business partner. It holds the number under a label chosen by
 * the caller, the match code, and the "EUTaxNumber" element labelled "UstId", followed by a
 * separator.
 */
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections.BusinessPartners
{
    /// <summary>
    /// Maps contact data to general info model part.
    /// </summary>
    internal class BusinessPartnerDataToGeneralInfoMapper : ContactDataToModelMapper
    {
        /// <summary>
        /// Label for the Contact.Number item, supplied by the caller.
        /// </summary>
        private readonly string _numberLabel;

        #region Constructors

        /// <summary>
        /// <see cref="BusinessPartnerDataToGeneralInfoMapper"/> class constructor.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="numberLabel">The label of the business partner number.</param>
        public BusinessPartnerDataToGeneralInfoMapper(IContact contact, string numberLabel)
            : base(contact)
        {
            _numberLabel = numberLabel;
        }

        #endregion

        /// <inheritdoc />
        public override ReportModel MapDataToModel(ReportModel model)
        {
            var taxInformation = MapDataToTaxInformation();
            // The group is added to the incoming model, and the builder's result is returned.
            return ReportModelBuilder.WithGroup(model, taxInformation);
        }

        /// <summary>
        /// Items appear in order: number, "Matchcode", "UstId". A null element passes the string
        /// cast, while a non-string value throws InvalidCastException.
        /// </summary>
        private Group MapDataToTaxInformation()
        {
            var group = ReportModelBuilder.WithItem(
                ReportModelBuilder.WithItem(
                    ReportModelBuilder.WithItem(
                        ReportModelBuilder.NewGroup(),
                        ReportModelBuilder.WithValue(
                            ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), _numberLabel),
                            Contact.Number)),
                    ReportModelBuilder.WithValue(
                        ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "Matchcode"),
                        Contact.MatchCode)),
                ReportModelBuilder.WithValue(
                    ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "UstId"),
                    (string)Contact.Elements["EUTaxNumber"]));

            return ReportModelBuilder.WithSeparator(group);
        }
    }
}
