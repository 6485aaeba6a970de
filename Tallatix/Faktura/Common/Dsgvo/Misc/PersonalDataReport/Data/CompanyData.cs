/*
 * Holds company name lines, postal address, phone, fax and email as strings. ReportData carries
 * it, and CommissionRecipientDataToModelMapper hands it to DataToReturnAddressMapper.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data
{
    public class CompanyData
    {
        #region Public Properties

        public string Name1 { get; set; }

        public string Name2 { get; set; }

        public string Street { get; set; }

        public string Housenumber { get; set; }

        public string Postalcode { get; set; }

        public string City { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        #endregion
    }
}
