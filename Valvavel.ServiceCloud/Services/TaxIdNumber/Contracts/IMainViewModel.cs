using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// The tax-id wizard (103 MainView): its pages and the wizard button.
    /// </summary>
    public interface IMainViewModel : INotifyPropertyChanged, IDisposable
    {
        event EventHandler RequestForClosing;

        bool PageVisible { get; set; }

        bool WizardStandaloneMode { get; }

        TaxIdDialogResult WizardResult { get; set; }

        string DialogDescriptionTitle { get; }

        string DialogDescriptionText { get; }

        string WizardControlButtonText { get; }

        IStartPageViewModel StartPageViewModel { get; set; }

        IRequestDataViewModel RequestDataViewModel { get; set; }

        IErrorPageViewModel ErrorPageViewModel { get; set; }

        IProgressPageViewModel ProgressPageViewModel { get; set; }

        IResultCertificationRequestViewModel ResultCertRequestViewModel { get; set; }

        IResultInfoTaxIdErrorViewModel ResultInfoTaxIdErrorViewModel { get; set; }

        void InitWizardPages();

        void OnWizardControlButton();

        void ShowServicePortalWindow(IntPtr parentHandle);

        void RetryCheckTaxIdNumberAfterError();

        void BackToDateEditAfterError();

        void StartNewTaxIdRequest();

        void CallHelp();

        void CloseTaxIdWizard();
    }
}
