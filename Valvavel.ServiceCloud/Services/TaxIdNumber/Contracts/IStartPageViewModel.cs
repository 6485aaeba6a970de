using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// Start page of the wizard.
    /// </summary>
    public interface IStartPageViewModel : INotifyPropertyChanged
    {
        bool PageVisible { get; set; }

        bool DisableStartPage { get; set; }

        string StartPageContentInfoText { get; }

        string StartPageAvailabilityInfoText { get; }

        string StartPageDurationInfoText { get; }
    }
}
