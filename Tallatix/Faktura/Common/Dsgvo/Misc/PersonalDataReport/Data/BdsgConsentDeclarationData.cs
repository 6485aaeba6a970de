/*
 * Consent declaration values for the report, all stored as strings.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data
{
    public class BdsgConsentDeclarationData
    {
        #region Public Properties

        public string Status { get; set; }

        public string Date { get; set; }

        public string Origin { get; set; }

        /// <summary>
        /// Date is ignored here, so a record that has only a date counts as empty.
        /// </summary>
        public bool HasContent => !string.IsNullOrEmpty(Status) || !string.IsNullOrEmpty(Origin);

        #endregion
    }
}
