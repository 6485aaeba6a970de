using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// Page of an error of the check itself.
    /// </summary>
    public interface IErrorPageViewModel : INotifyPropertyChanged, IDisposable
    {
        bool PageVisible { get; set; }

        string ErrorDescription { get; set; }

        bool ErrorPageButtonVisible { get; set; }

        string ErrorPageButtonText { get; set; }

        void ErrorPageButtonClicked( IntPtr winHandel );
    }
}
