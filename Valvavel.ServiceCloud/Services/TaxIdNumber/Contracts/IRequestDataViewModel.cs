using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// Page of the request data and its result.
    /// </summary>
    public interface IRequestDataViewModel : INotifyPropertyChanged, IDisposable
    {
        bool PageVisible { get; set; }

        string Error { get; }

        void InitRequestDatePage();

        void ClearAllDataFields();

        void CheckTaxIdNumber();

        void OrderCertificationDocument();

        void ResetRequestResult();

        bool AllMandatoryFieldsSetAndValid { get; }

        bool ValidationErrorInfoTextVisible { get; set; }

        bool CertificateButtonVisible { get; set; }

        bool CheckTaxIdButtonEnable { get; set; }

        bool MandatoryFieldInfoLabelVisible { get; set; }

        IList<ILegalForm> LegalFormList { get; }

        string OwnTaxId { get; set; }

        string RequestTaxId { get; set; }

        string CompanyName { get; set; }

        string LegalForm { get; set; }

        string Street { get; set; }

        string ZipCode { get; set; }

        string City { get; set; }

        bool Print { get; set; }

        string ResultOwnTaxId { get; set; }

        string ResultRequestTaxId { get; set; }

        DateTime ResultRequestDate { get; set; }

        DateTime ResultRequestTime { get; set; }

        TaxIdResultCode ResultCode { get; set; }

        string ResultCompanyName { get; set; }

        string ResultCity { get; set; }

        string ResultZipCode { get; set; }

        string ResultStreet { get; set; }

        DateTime ResultValidFromDate { get; set; }

        DateTime ResultValidUntilDate { get; set; }

        bool ResultPrint { get; set; }

        string PageTitle { get; }

        Color ColorOwnTaxId { get; set; }

        Color ColorRequestTaxId { get; set; }

        Color ColorCompanyName { get; set; }

        Color ColorCity { get; set; }

        Color ColorZipCode { get; set; }

        Color ColorStreet { get; set; }

        Color BackColorOwnTaxId { get; set; }

        Color BackColorRequestTaxId { get; set; }

        Color BackColorCompanyName { get; set; }

        Color BackColorCity { get; set; }

        Color BackColorZipCode { get; set; }

        Color BackColorStreet { get; set; }

        Color StateColorOwnTaxId { get; set; }

        Color StateColorRequestTaxId { get; set; }

        Color StateColorCompanyName { get; set; }

        Color StateColorCity { get; set; }

        Color StateColorZipCode { get; set; }

        Color StateColorStreet { get; set; }
    }
}
