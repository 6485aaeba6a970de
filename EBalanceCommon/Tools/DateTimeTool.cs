namespace EBalanceCommon.Tools
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Date helpers for the texts the page's date fields send and show.
    /// </summary>
    public static class DateTimeTool
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");

        /// <summary>
        /// Turns a typed date ("1.2.24", "010224", "01.02.2024") into the form the page shows, "dd.MM.yyyy";
        /// an empty string where the text is no date.
        /// </summary>
        public static string CovertDateTextToJSDateText(string text)
        {
            DateTime date;
            var trimmed = (text ?? string.Empty).Trim();
            if (DateTime.TryParseExact(trimmed, new[] { "ddMMyy", "ddMMyyyy" }, German, DateTimeStyles.None, out date) ||
                DateTime.TryParse(trimmed, German, DateTimeStyles.None, out date))
            {
                return date.ToString("dd.MM.yyyy", German);
            }

            return string.Empty;
        }
    }
}
