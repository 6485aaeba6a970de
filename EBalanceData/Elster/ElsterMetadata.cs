namespace EBalanceData.Elster
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// The host's Elster metadata of a company (ElsterMetaData.xml): the sender's data for the transmission. Each value is
    /// the first element of that name; the business year dates are "yyyyMMdd" (DatWVonJahr, DatWBisJahr).
    /// </summary>
    public class ElsterMetadata
    {
        public int FederalState { get; set; }
        public string TaxNo { get; set; }
        public string TaxId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyGuid { get; set; }
        public string Company1 { get; set; }
        public string Company2 { get; set; }
        public string Street { get; set; }
        public string HouseNo { get; set; }
        public string HouseNoExtension { get; set; }
        public string PostalCode { get; set; }
        public string Town { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Web { get; set; }
        public string AccountingDate { get; set; }
        public string UserIdAuthor { get; set; }
        public bool IsTestSending { get; set; }
        public string ProductInfoAppId { get; set; }
        public string ProductInfoDataPath { get; set; }
        public string ProductInfoPgmId { get; set; }
        public string ProductInfoVersion { get; set; }
        public string ProductInfoAppTitle { get; set; }
        public DateTime? AssessmentPeriodBegin { get; set; }
        public DateTime? AssessmentPeriodEnd { get; set; }

        /// <summary>
        /// Reads the metadata from the file's text.
        /// </summary>
        public void SetData(string metaData)
        {
            XDocument document = XDocument.Parse(metaData);
            Func<string, string> value = name => document.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value.Trim()).FirstOrDefault() ?? string.Empty;
            int number;
            FederalState = int.TryParse(value("Bundesland"), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
            TaxNo = value("SteuerNr");
            TaxId = value("SteuerIdentNr");
            CompanyId = int.TryParse(value("FirmaId"), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
            CompanyGuid = value("FirmaGuid");
            Company1 = value("Firma1");
            Company2 = value("Firma2");
            Street = value("Strasse");
            HouseNo = value("Hausnr");
            HouseNoExtension = value("HausnrZusatz");
            PostalCode = value("Plz");
            Town = value("Ort");
            Phone = value("Telefon");
            Email = value("Email");
            Web = value("Web");
            AccountingDate = value("DateAbrech");
            UserIdAuthor = value("UserIdAuthor");
            IsTestSending = value("Testmerker") == "1";
            ProductInfoAppId = value("AppId");
            ProductInfoDataPath = value("DataPath");
            ProductInfoPgmId = value("PgmId");
            ProductInfoVersion = value("Version");
            ProductInfoAppTitle = value("AppTitle");
            AssessmentPeriodBegin = Date(value("DatWVonJahr"));
            AssessmentPeriodEnd = Date(value("DatWBisJahr"));
        }

        private static DateTime? Date(string text)
        {
            DateTime date;
            return DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }
    }
}
