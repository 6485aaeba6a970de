namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Formatters
{
    /// <summary>
    /// Formats credit card expiration date as mm/yy value.
    /// </summary>
    internal class CreditCardExpirationDateFormatter : IReportValueFormatter
    {
        public string FormatValue(string value)
        {
            // Values shorter than four characters are returned unchanged, so null stays null.
            if (string.IsNullOrEmpty(value) || value.Length < 4)
            {
                return value;
            }

            // A slash goes after the second character, so "1225" becomes "12/25".
            return value.Insert(2, "/");
        }
    }
}
