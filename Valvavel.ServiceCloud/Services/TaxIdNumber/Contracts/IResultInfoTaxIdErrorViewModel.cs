using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// Result page of a tax id the check found wrong.
    /// </summary>
    public interface IResultInfoTaxIdErrorViewModel : INotifyPropertyChanged, IDisposable
    {
        bool PageVisible { get; set; }

        string Error { get; }

        string PageTitle { get; set; }

        string ErrorDescription { get; set; }

        bool BackToDataEditButtonVisible { get; set; }

        string OwnTaxId { get; set; }

        string RequestTaxId { get; set; }

        string ResultOwnTaxId { get; set; }

        string ResultRequestTaxId { get; set; }

        Color BackColorOwnTaxId { get; set; }

        Color ColorOwnTaxId { get; set; }

        Color BackColorRequestTaxId { get; set; }

        Color ColorRequestTaxId { get; set; }

        Color StateColorOwnTaxId { get; set; }

        Color StateColorRequestTaxId { get; set; }

        void BackToRequestDataEdit();
    }
}
