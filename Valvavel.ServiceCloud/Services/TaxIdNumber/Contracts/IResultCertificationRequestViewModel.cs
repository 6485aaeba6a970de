using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// Result page of a check with an ordered confirmation.
    /// </summary>
    public interface IResultCertificationRequestViewModel : INotifyPropertyChanged, IDisposable
    {
        bool PageVisible { get; set; }

        void CreateResultDocumentText();

        void StartNewTaxIdRequest();

        bool StartNewTaxIdCheckButtonVisible { get; set; }

        string ResultDocumentText { get; set; }
    }
}
