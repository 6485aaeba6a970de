using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// The tax-id check service: request data, qualified request and its result, wizard.
    /// </summary>
    public interface ITaxIdNumberService
    {
        event EventHandler RequestCompleted;

        event EventHandler<ErrorEventArgs> RequestError;

        TaxIdResultCode SimpleRequest();

        TaxIdResultCode QualifiedRequest();

        TaxIdStructureCheckResult CheckTaxIdNumberStructure(string taxIdNumber);

        IList<string> GetCountryLegalForms(string countryIndicator);

        string GetCountryLegalFormsXml(string countryIndicator);

        TaxIdDialogMode WizardMode { get; }

        TaxIdDialogResult Show(IntPtr winParent, TaxIdDialogMode viewMode);

        string HelpFilePath { get; set; }

        string OwnTaxId { get; set; }

        string RequestTaxId { get; set; }

        string CompanyName { get; set; }

        string City { get; set; }

        string LegalFormShort { get; set; }

        string LegalFormExtended { get; set; }

        string Street { get; set; }

        string ZipCode { get; set; }

        bool Print { get; set; }

        DateTime ResultRequestDate { get; }

        DateTime ResultRequestTime { get; }

        TaxIdResultCode ResultCode { get; }

        string ResultCodeDescripton { get; }

        TaxIdResultFieldState ResultCompanyName { get; }

        TaxIdResultFieldState ResultStreet { get; }

        TaxIdResultFieldState ResultCity { get; }

        TaxIdResultFieldState ResultZipCode { get; }

        DateTime ResultValidFromDate { get; }

        DateTime ResultValidUntilDate { get; }

        bool ResultPrint { get; }
    }
}
