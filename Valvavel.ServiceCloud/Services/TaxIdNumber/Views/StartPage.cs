namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

    /// <summary>
    /// Start page of the wizard: what the check does, when it is available and how long it takes.
    /// </summary>
    public class StartPage : WizardPage
    {
        private IStartPageViewModel _viewModel;

        public IStartPageViewModel ViewModel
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
                    AddLabel("StartPageContentInfoText", 120);
                    AddLabel("StartPageAvailabilityInfoText", 60);
                    AddLabel("StartPageDurationInfoText", 60);
                }
            }
        }
    }
}
