/*
 * Turns an account and an optional amount into one report row: the label joins the account's
 * display id and display name with a space, and the amount becomes a currency string in German
 * number format.
 */
namespace EBalanceData.Model
{
    using EBalanceData.Interfaces;
    using System.Globalization;

    public class AccountReportElement : IReportElement
    {
        public AccountReportElement(Account account, decimal? amount, int indent)
        {
            // With a null account nothing is set, so Id, DisplayName and ReportValue stay null and
            // Indent stays zero.
            if (account != null)
            {
                CultureInfo germanNumberCulture = new CultureInfo("de-DE");

                this.Id = account.Id;
                this.DisplayName = account.DisplayId + " " + account.DisplayName;
                // A null amount gives an empty string rather than a formatted zero.
                this.ReportValue = amount != null ? string.Format(germanNumberCulture.NumberFormat, "{0:C}", amount) : string.Empty;
                this.Indent = indent;
            }
        }

        public string Id { get; private set; }
        public string DisplayName { get; private set; }
        public string ReportValue { get; private set; }
        public int Indent { get; private set; }

        public override string ToString()
        {
            return this.ReportValue;
        }
    }
}
