/*
 * Gathers the input for one personal data report: the contact id, the software module name that
 * starts the report model, and the company, credit card, consent and mandate data. No property has
 * a default, so any may be null.
 */
using System.Collections.Generic;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data
{
    public class ReportData
    {
        #region Public Properties

        public long ContactId { get; set; }

        public string SoftwareModule { get; set; }

        public CompanyData CompanyData { get; set; }

        public CreditCardData CreditCardData { get; set; }

        public BdsgConsentDeclarationData BdsgConsentDeclarationData { get; set; }

        public IList<DirectDebitMandateData> DirectDebitMandates { get; set; }

        #endregion
    }
}
