/*
 * Credit card type, number, expiration date and security code, all as plain unvalidated strings.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data
{
    public class CreditCardData
    {
        #region Public Properties

        public string Type { get; set; }

        public string Number { get; set; }

        public string ExpirationDate { get; set; }

        public string SecurityCode { get; set; }

        #endregion
    }
}
