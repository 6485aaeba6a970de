// Own code: missing report mappers of this part, written from their caller PersonalDataReport and the commission
// recipients' mapper beside them.
using System;
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections.BusinessPartners;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.BusinessPartners
{
    /// <summary>
    /// The report of a customer or vendor: sender and recipient, number, match code and VAT id, the addresses, the
    /// bank accounts, and the payment and consent data the program passes.
    /// </summary>
    internal abstract class BusinessPartnerDataToReportMapper : IReportMapper
    {
        private readonly string _numberLabel;

        protected BusinessPartnerDataToReportMapper(string numberLabel)
        {
            _numberLabel = numberLabel;
        }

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
            return ReportModelBuilder.NewReportModel(reportData.SoftwareModule)
                .WithMapper(new DataToReturnAddressMapper(reportData.CompanyData))
                .WithMapper(new DataToRecipientAddressMapper(contact))
                .WithMapper(new BusinessPartnerDataToGeneralInfoMapper(contact, _numberLabel))
                .WithMapper(new BusinessPartnerDataToAddressesMapper(contact, "Anschrift"))
                .WithMapper(new DataToBankAccountsMapper(contact))
                .WithMapper(new DataToPaymentAndConsentMapper(reportData));
        }
    }

    internal class CustomerDataToReportMapper : BusinessPartnerDataToReportMapper
    {
        public CustomerDataToReportMapper()
            : base("Kundennummer")
        {
        }
    }

    internal class VendorDataToReportMapper : BusinessPartnerDataToReportMapper
    {
        public VendorDataToReportMapper()
            : base("Lieferantennummer")
        {
        }
    }
}
