/*
 * Assembles a commission recipient's report model. It rejects null arguments, starts a model for
 * the report's software module, and attaches five section mappers in order: return address from
 * company data, recipient address, tax info, addresses and bank accounts.
 */
using System;
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections.CommissionRecipients;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.CommissionRecipients
{
    /// <inheritdoc />
    internal class CommissionRecipientDataToModelMapper : IReportMapper
    {
        /// <inheritdoc />
        public ReportModel MapDataToReportModel(IContact contact, ReportData reportData)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }

            if (reportData == null)
            {
                throw new ArgumentNullException(nameof(reportData));
            }

            // Only contact and reportData themselves are checked, so a null CompanyData is passed
            // on to DataToReturnAddressMapper.
            return ReportModelBuilder.NewReportModel(reportData.SoftwareModule)
                .WithMapper(new DataToReturnAddressMapper(reportData.CompanyData))
                .WithMapper(new DataToRecipientAddressMapper(contact))
                .WithMapper(new CommissionRecipientDataToTaxInfoMapper(contact))
                .WithMapper(new CommissionRecipientDataToAddressesMapper(contact))
                .WithMapper(new DataToBankAccountsMapper(contact));
        }
    }
}
