namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

    /// <summary>
    /// Result page of a tax id the check found wrong.
    /// </summary>
    public class ResultInfoTaxIdError : WizardPage
    {
        private IResultInfoTaxIdErrorViewModel _viewModel;

        public IResultInfoTaxIdErrorViewModel ViewModel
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
                    AddLabel("PageTitle", 20);
                    AddLabel("ErrorDescription", 80);
                    AddLabel("OwnTaxId", 20);
                    AddLabel("ResultOwnTaxId", 40);
                    AddLabel("RequestTaxId", 20);
                    AddLabel("ResultRequestTaxId", 40);
                    AddButton("Zurück zur Eingabe", "BackToDataEditButtonVisible", (sender, e) => ViewModel.BackToRequestDataEdit());
                }
            }
        }
    }
}
