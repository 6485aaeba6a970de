namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

    /// <summary>
    /// Page shown while the check runs.
    /// </summary>
    public class ProgressPage : WizardPage
    {
        private IProgressPageViewModel _viewModel;

        public IProgressPageViewModel ViewModel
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
                    AddLabel("ProgressRequestDescription", 60);
                    AddLabel("ProgressHint", 60);
                    Controls.Add(new ProgressBar { Left = 10, Top = 150, Width = 370, Style = ProgressBarStyle.Marquee });
                }
            }
        }
    }
}
