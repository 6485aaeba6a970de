/*
 * Runs a wizard dialog whose pages all sit in one panel and are driven by an IMainViewModel that
 * must be assigned through ViewModel before the form loads. On load, every page is built hidden at
 * the panel's origin and given its own sub-view-model. The close handler is then attached and
 * InitWizardPages is called. The wizard button, help button, F1 help and service-info link are all
 * passed on to the view model, and the form closes when the view model raises RequestForClosing.
 */
using System;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    /// <summary>
    /// Dialog for Wizard method
    /// </summary>
    public partial class MainView : Form
    {
        private IMainViewModel _viewModel;
        private StartPage _startPage;
        private RequestDataEdit _requestDataEditPage;
        private RequestDataView _requestDataViewPage;
        private ProgressPage _requestProgressPage;
        private ResultCertificationRequest _resultCertificationRequestPage;
        private ErrorPage _errorPage;
        private ResultInfoTaxIdError _resultInfoTaxIdErrorPage;

        /// <summary>
        /// Ctor
        /// </summary>
        public MainView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AddWizardPages reads _viewModel directly, so a ViewModel left null fails here with a
        /// NullReferenceException. The pages and the closing handler are in place before
        /// InitWizardPages runs, so anything it triggers finds them ready.
        /// </summary>
        private void MainView_Load(object sender, EventArgs e)
        {
            // Add pages. 
            AddWizardPages();

            ViewModel.RequestForClosing += ViewModel_RequestForClosing;
            ViewModel.InitWizardPages();
        }

        private void ViewModel_RequestForClosing(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// F1 and the Hilfe button both end in the same CallHelp call.
        /// </summary>
        private void MainView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ViewModel.CallHelp();
        }


        private void BtnWizardControlClick(object sender, EventArgs e)
        {
            ViewModel.OnWizardControlButton();
        }

        private void LinkLabelServiceInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handle is this form's native window handle, given to the view model along with the
            // request.
            ViewModel.ShowServicePortalWindow(Handle);
        }

        private void ButtonHelpClick(object sender, EventArgs e)
        {
            ViewModel.CallHelp();
        }

        /// <summary>
        /// Every page is placed at (0,0) in _panel and starts hidden, so all pages overlap one area
        /// and none shows until something makes it visible. Only one of the two request-data pages
        /// is created, so the other field stays null.
        /// </summary>
        private void AddWizardPages()
        {
            _startPage = new StartPage();
            _startPage.Left = 0;
            _startPage.Top = 0;
            _startPage.Visible = false;
            _startPage.ViewModel = _viewModel.StartPageViewModel;
            _panel.Controls.Add(_startPage);

            // Standalone mode gets the editable request page, otherwise the read-only one. Both
            // use RequestDataViewModel.
            if (ViewModel.WizardStandaloneMode)
            {
                _requestDataEditPage = new RequestDataEdit();
                _requestDataEditPage.Left = 0;
                _requestDataEditPage.Top = 0;
                _requestDataEditPage.Visible = false;
                _requestDataEditPage.ViewModel = _viewModel.RequestDataViewModel;
                _panel.Controls.Add(_requestDataEditPage);
            }
            else
            {
                _requestDataViewPage = new RequestDataView();
                _requestDataViewPage.Left = 0;
                _requestDataViewPage.Top = 0;
                _requestDataViewPage.Visible = false;
                _requestDataViewPage.ViewModel = _viewModel.RequestDataViewModel;
                _panel.Controls.Add(_requestDataViewPage);
            }

            _requestProgressPage = new ProgressPage();
            _requestProgressPage.Left = 0;
            _requestProgressPage.Top = 0;
            _requestProgressPage.Visible = false;
            _requestProgressPage.ViewModel = _viewModel.ProgressPageViewModel;
            _panel.Controls.Add(_requestProgressPage);

            _resultCertificationRequestPage = new ResultCertificationRequest();
            _resultCertificationRequestPage.Left = 0;
            _resultCertificationRequestPage.Top = 0;
            _resultCertificationRequestPage.Visible = false;
            _resultCertificationRequestPage.ViewModel = _viewModel.ResultCertRequestViewModel;
            _panel.Controls.Add(_resultCertificationRequestPage);

            _resultInfoTaxIdErrorPage = new ResultInfoTaxIdError();
            _resultInfoTaxIdErrorPage.Left = 0;
            _resultInfoTaxIdErrorPage.Top = 0;
            _resultInfoTaxIdErrorPage.Visible = false;
            _resultInfoTaxIdErrorPage.ViewModel = _viewModel.ResultInfoTaxIdErrorViewModel;
            _panel.Controls.Add(_resultInfoTaxIdErrorPage);

            _errorPage = new ErrorPage();
            _errorPage.Left = 0;
            _errorPage.Top = 0;
            _errorPage.Visible = false;
            _errorPage.ViewModel = _viewModel.ErrorPageViewModel;
            _panel.Controls.Add(_errorPage);            
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        public IMainViewModel ViewModel
        {
            get { return _viewModel; }
            // A null value is stored, but the binding source keeps its previous data source, which
            // may be the interface type set by the designer.
            set
            {
                _viewModel = value;
                if (_viewModel != null)
                {
                    mainViewModelBindingSource.DataSource = _viewModel;
                }
            }
        }
    }
}
