/*
 * Adds a tax group for a commission recipient with two items, "UstId" from the "EUTaxNumber"
 * element and "Steuernummer" from the "CommissionRecipientTaxNumber" element, followed by a
 * separator.
 */
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections.CommissionRecipients
{
    /// <summary>
    /// Mapps contact information to tax information model part.
    /// </summary>
    internal class CommissionRecipientDataToTaxInfoMapper : ContactDataToModelMapper
    {
        #region Constants

        /// <summary>
        /// Element key read for the "Steuernummer" item.
        /// </summary>
        private const string CommissionRecipientTaxNumberElementKey = "CommissionRecipientTaxNumber";

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="CommissionRecipientDataToTaxInfoMapper"/> class constructor.
        /// </summary>
        /// <param name="contact">The contact.</param>
        public CommissionRecipientDataToTaxInfoMapper(IContact contact)
            : base(contact)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <inheritdoc />
        public override ReportModel MapDataToModel(ReportModel model)
        {
            // The group is fully built before it is added to the model.
            var taxInfo = MapDataToTaxInfo();
            return ReportModelBuilder.WithGroup(model, taxInfo);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both values are read from Contact.Elements and cast to string. Null passes the cast,
        /// while a non-string element throws InvalidCastException. UstId comes first in the group,
        /// then Steuernummer.
        /// </summary>
        private Group MapDataToTaxInfo()
        {
            var group =
                ReportModelBuilder.WithItem(
                    ReportModelBuilder.WithItem(
                        ReportModelBuilder.NewGroup(),
                        ReportModelBuilder.WithValue(
                            ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "UstId"),
                            (string)Contact.Elements["EUTaxNumber"])),
                    ReportModelBuilder.WithValue(
                        ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "Steuernummer"),
                        (string)Contact.Elements[CommissionRecipientTaxNumberElementKey]));

            return ReportModelBuilder.WithSeparator(group);
        }

        #endregion
    }
}
