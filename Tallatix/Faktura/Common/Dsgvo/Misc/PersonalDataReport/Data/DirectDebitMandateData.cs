/*
 * Describes one direct debit mandate: its type, number, status and lifecycle dates. Every date is
 * a string, so the format is whatever the code filling it chooses. ReportData keeps a list of
 * these.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data
{
    public class DirectDebitMandateData
    {
        #region Public Properties

        public string DirectDebitType { get; set; }

        public string MandateNumber { get; set; }

        public string MandateType { get; set; }

        public string Status { get; set; }

        public string CreatedDate { get; set; }

        public string ReceptionDate { get; set; }

        public string FirstUseDate { get; set; }

        public string LastUseDate { get; set; }

        public string ValidToDate { get; set; }

        public string ExpirationDate { get; set; }

        public string RevokedAtDate { get; set; }

        #endregion
    }
}
