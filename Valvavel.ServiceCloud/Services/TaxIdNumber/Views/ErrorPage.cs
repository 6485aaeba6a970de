namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

    /// <summary>
    /// Page of an error of the check itself, with the button that can mend it.
    /// </summary>
    public class ErrorPage : WizardPage
    {
        private IErrorPageViewModel _viewModel;

        public IErrorPageViewModel ViewModel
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
                    AddLabel("ErrorDescription", 120);
                    AddButton(string.Empty, "ErrorPageButtonVisible", (sender, e) => ViewModel.ErrorPageButtonClicked(Handle)).DataBindings.Add("Text", ViewModel, "ErrorPageButtonText", true);
                }
            }
        }
    }
}
