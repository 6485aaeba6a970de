using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// Page shown while the check runs.
    /// </summary>
    public interface IProgressPageViewModel : INotifyPropertyChanged
    {
        bool PageVisible { get; set; }

        string ProgressHint { get; set; }

        string ProgressRequestDescription { get; set; }
    }
}
