using System;
using System.Globalization;

namespace VELSAFEN.Net
{
    /// <summary>A date of a SEPA order as the segments write it (yyyyMMdd).</summary>
    public class SepaDate
    {
        private readonly DateTime date;

        private SepaDate(DateTime date)
        {
            this.date = date;
        }

        public static SepaDate Create(string yyyyMMdd)
        {
            return new SepaDate(DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture));
        }

        /// <summary>The date as German forms take it, e.g. "15.03.2024".</summary>
        public string GetDateInGermanFormat()
        {
            return date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }
    }
}
