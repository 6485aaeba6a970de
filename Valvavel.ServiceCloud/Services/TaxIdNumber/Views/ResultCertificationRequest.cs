namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

    /// <summary>
    /// Result page of a check that ordered an official confirmation.
    /// </summary>
    public class ResultCertificationRequest : WizardPage
    {
        private IResultCertificationRequestViewModel _viewModel;

        public IResultCertificationRequestViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }

            set
            {
                bool first = _viewModel == null;
                _viewModel = value;
                SetViewModel(value);
                if (first && value != null)
                {
                    AddLabel("ResultDocumentText", 300);
                    AddButton("Neue Prüfung starten", "StartNewTaxIdCheckButtonVisible", (sender, e) => ViewModel.StartNewTaxIdRequest());
                }
            }
        }
    }
}
