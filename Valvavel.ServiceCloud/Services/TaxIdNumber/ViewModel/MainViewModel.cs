/*
 * Drives a tax id check wizard through one shared Repository and six page view models.
 * InitWizardPages picks the first page, and one wizard button, whose Next/Close/Cancel state also
 * sets its label, sends clicks either to ChangeWizardPage or to closing. The repository's started,
 * completed and error events switch to the progress, result or error page. Each page switch first
 * hides every page and then shows the next one. The host reads WizardResult after
 * RequestForClosing fires, and Dispose removes the repository subscriptions and disposes most sub
 * view models.
 */
using System;
using System.Windows.Forms;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Properties;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
    public class MainViewModel : ViewModelBase, IMainViewModel, IDisposable
    {
        #region Fields

        /// <summary>
        /// One logger shared by all instances; page changes are logged at Info level to trace the
        /// wizard's path.
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        private bool _disposed;
        /// <summary>
        /// Makes the service usability check in InitWizardPages run only on the first call; retries
        /// and new requests skip it.
        /// </summary>
        private bool _usableChecked;
        /// <summary>
        /// Supplies the wizard mode, the request data and the result flags, and raises the check
        /// events. The same instance is handed to several sub view models.
        /// </summary>
        private readonly Repository _repository;
        private IStartPageViewModel _startPageViewModel;
        private IRequestDataViewModel _requestDataViewModel;
        private IErrorPageViewModel _errorPageViewModel;
        private IProgressPageViewModel _progressPageViewModel;
        private IResultCertificationRequestViewModel _resultCertRequestViewModel;
        private IResultInfoTaxIdErrorViewModel _resultInfoTaxIdErrorViewModel;

        /// <summary>
        /// Read by the host once RequestForClosing has fired.
        /// </summary>
        private TaxIdDialogResult _dialogResult;
        /// <summary>
        /// Decides what OnWizardControlButton does on the next click.
        /// </summary>
        private WizardButtonState _wizardButtonState;
        private string _wizardButtonText;
        #endregion Fields
        #region Events
        /// <summary>
        /// Starts with an empty delegate, so OnRequestForClosing can raise the event without a null
        /// check.
        /// </summary>
        public event EventHandler RequestForClosing = delegate { };
        #endregion Events
        #region Constructors

        /// <summary>
        /// Result, button state and sub view models are all set before the repository events are
        /// subscribed, so a handler never finds the page view models unset.
        /// </summary>
        public MainViewModel(Repository repository)
        {
            _repository = repository;

            // Defaults to Cancel, so closing the dialog before any successful step reports Cancel.
            WizardResult = TaxIdDialogResult.Cancel;
            WizardControlButtonState = WizardButtonState.Next;
            // The state field already defaults to Next, the first enum member, so the line above
            // changes nothing and does not set the label; the label is therefore set here
            // directly.
            WizardControlButtonText = "Weiter";

            //create subViewModels
            CreateSubViewModels();

            // Dispose removes these same three handlers.
            Repository.CheckTaxIdNumberStarted += OnCheckTaxIdNumberStarted;
            Repository.CheckTaxIdNumberCompleted += OnCheckTaxIdNumberCompleted;
            Repository.CheckTaxIdNumberError += OnCheckTaxIdNumberError;
        }

        protected void OnRequestForClosing()
        {
            // Raised by the Close and Cancel button paths and by CloseTaxIdWizard; WizardResult is
            // set before it on the button paths.
            RequestForClosing(this, EventArgs.Empty);
        }

        #endregion Constructors
        #region Properties

        private Repository Repository
        {
            get { return _repository; }
        }

        /// <summary>
        /// Next advances via ChangeWizardPage, Close finishes with OK or Print, and Cancel stops a
        /// running request and finishes with Cancel.
        /// </summary>
        private enum WizardButtonState
        {
            Next,
            Close,
            Cancel
        };

        /// <summary>
        /// Help topic ids passed as int to Repository.CallHelp. MainView and HelpIndexStartPage
        /// share one value, so the start page and the fallback open the same topic.
        /// </summary>
        private enum PageHelpIndex
        {
            MainView = 0x20000,
            HelpIndexStartPage = 0x20000,
            HelpIndexRequestDataPage = 0x20001,
            HelpIndexProgressPage = 0x20002,
            HelpIndexTaxIdNumberErrorPage = 0x20003,
            HelpIndexCertificationResultPage = 0x20005,
            HelpIndexErrorPage = 0x20006
        }

        public bool WizardStandaloneMode
        {
            get
            {
                // True only in StandaloneRequest mode; every other mode counts as embedded in this
                // class.
                if (Repository.WizardMode != TaxIdDialogMode.StandaloneRequest)
                    return false;
                return true;
            }
        }

        public TaxIdDialogResult WizardResult
        {
            get { return _dialogResult; }
            set
            {
                if (value != _dialogResult)
                    _dialogResult = value;
            }
        }

        public string DialogDescriptionTitle
        {
            get { return Resources.DialogDescriptionTitle; }
        }

        public string DialogDescriptionText
        {
            get { return Resources.DialogDescriptionText; }
        }

        /// <summary>
        /// Raises PropertyChanged only on a real change, so the view's button label refreshes only
        /// when the label differs.
        /// </summary>
        public string WizardControlButtonText
        {
            get { return _wizardButtonText; }
            private set
            {
                if (value != _wizardButtonText)
                {
                    _wizardButtonText = value;
                    OnPropertyChanged("WizardControlButtonText");
                }
            }
        }

        /// <summary>
        /// The page view models can be replaced through these setters, but Dispose works on the
        /// backing fields, so whatever is set here is what gets disposed.
        /// </summary>
        public IStartPageViewModel StartPageViewModel
        {
            get { return _startPageViewModel; }
            set { _startPageViewModel = value; }
        }

        public IRequestDataViewModel RequestDataViewModel
        {
            get { return _requestDataViewModel; }
            set { _requestDataViewModel = value; }
        }

        public IErrorPageViewModel ErrorPageViewModel
        {
            get { return _errorPageViewModel; }
            set { _errorPageViewModel = value; }
        }

        public IProgressPageViewModel ProgressPageViewModel
        {
            get { return _progressPageViewModel; }
            set { _progressPageViewModel = value; }
        }

        public IResultCertificationRequestViewModel ResultCertRequestViewModel
        {
            get { return _resultCertRequestViewModel; }
            set { _resultCertRequestViewModel = value; }
        }

        public IResultInfoTaxIdErrorViewModel ResultInfoTaxIdErrorViewModel
        {
            get { return _resultInfoTaxIdErrorViewModel; }
            set { _resultInfoTaxIdErrorViewModel = value; }
        }

        /// <summary>
        /// A new state also sets the matching label before the state is stored; assigning the
        /// current state does nothing. Example: going from Cancel to Close sets the label
        /// "Schließen" and then stores Close.
        /// </summary>
        private WizardButtonState WizardControlButtonState
        {
            get { return _wizardButtonState; }
            set
            {
                if (value != _wizardButtonState)
                {
                    switch (value)
                    {
                        case WizardButtonState.Next:
                            WizardControlButtonText = "Weiter";
                            break;
                        case WizardButtonState.Close:
                            WizardControlButtonText = "Schließen";
                            break;
                        case WizardButtonState.Cancel:
                            WizardControlButtonText = "Abbrechen";
                            break;
                    }
                    _wizardButtonState = value;
                }
            }
        }

        #endregion Properties
        #region Methods
        /// <summary>
        /// ErrorPage, ResultCertificationRequest and ResultInfoTaxIdError also receive this
        /// instance alongside the repository.
        /// </summary>
        private void CreateSubViewModels()
        {
            _startPageViewModel = new StartPageViewModel();
            _requestDataViewModel = new RequestDataViewModel(_repository);
            _errorPageViewModel = new ErrorPageViewModel(_repository, this);
            _progressPageViewModel = new ProgressPageViewModel();
            _resultCertRequestViewModel = new ResultCertificationRequestViewModel(_repository, this);
            _resultInfoTaxIdErrorViewModel = new ResultInfoTaxIdErrorViewModel(_repository, this);
        }

        /// <summary>
        /// Called before nearly every page switch so that only the page shown next stays visible.
        /// </summary>
        private void HideAllPages()
        {
            StartPageViewModel.PageVisible = false;
            ProgressPageViewModel.PageVisible = false;
            RequestDataViewModel.PageVisible = false;
            ResultCertRequestViewModel.PageVisible = false;
            ResultInfoTaxIdErrorViewModel.PageVisible = false;
            ErrorPageViewModel.PageVisible = false;
        }

        /// <summary>
        /// Runs only when the button is in the Next state. With the start page enabled and the
        /// error page visible, it returns to the start page. Otherwise standalone mode shows the
        /// result-info page once when a tax id result error is set, then the request data page.
        /// Embedded mode starts the check when all mandatory fields are valid.
        /// </summary>
        private void ChangeWizardPage()
        {
            _log.Info("Proceeding ChangeWizardPage:WizardMode=" + Repository.WizardMode);

            #region WizardMode = StandaloneRequest
            if (Repository.WizardMode == TaxIdDialogMode.StandaloneRequest)
            {
                // Standalone mode needs these four page view models; if any is null, the method
                // returns without changing pages.
                if (StartPageViewModel != null && RequestDataViewModel != null && ErrorPageViewModel != null &&
                ResultInfoTaxIdErrorViewModel != null)
                {
                    if (!StartPageViewModel.DisableStartPage)
                    {
                        if (ErrorPageViewModel.PageVisible)
                        {
                            HideAllPages();
                            StartPageViewModel.PageVisible = true;
                            WizardControlButtonState = WizardButtonState.Next;
                        }
                        else if (!ResultInfoTaxIdErrorViewModel.PageVisible)
                        {
                            if (Repository.IsRequestTaxIdNumberResultError || Repository.IsOwnTaxIdNumberResultError)
                            {
                                _log.Info("ChangeWizardPage:Display ResultInfoTaxIdErrorView");

                                HideAllPages();
                                ResultInfoTaxIdErrorViewModel.PageVisible = true;
                                WizardControlButtonState = WizardButtonState.Cancel;
                            }
                            else //display requestdata
                            {
                                _log.Info("ChangeWizardPage:Display RequestDataView");
                                HideAllPages();
                                RequestDataViewModel.PageVisible = true;
                                WizardControlButtonState = WizardButtonState.Cancel;
                            }
                        }
                        else //display requestdata
                        {
                            _log.Info("ChangeWizardPage:Display RequestDataView");
                            HideAllPages();
                            RequestDataViewModel.PageVisible = true;
                            WizardControlButtonState = WizardButtonState.Cancel;
                        }
                        return;
                    }
                    // Reached only when the start page is disabled. The result-info page is shown
                    // at most once in a row; if it is already visible, control falls through to
                    // the request data page.
                    if (!ResultInfoTaxIdErrorViewModel.PageVisible)
                    {
                        if (Repository.IsRequestTaxIdNumberResultError || Repository.IsOwnTaxIdNumberResultError)
                        {
                            _log.Info("ChangeWizardPage:Display ResultInfoTaxIdErrorView");

                            HideAllPages();
                            ResultInfoTaxIdErrorViewModel.PageVisible = true;
                            WizardControlButtonState = WizardButtonState.Cancel;
                            return;
                        }
                    }

                    _log.Info("ChangeWizardPage:Display RequestDataView");
                    HideAllPages();
                    RequestDataViewModel.PageVisible = true;
                    WizardControlButtonState = WizardButtonState.Cancel;
                }
                // Standalone mode always ends here, so the embedded block below runs for every
                // other WizardMode value.
                return;
            }
            #endregion WizardMode = StandaloneRequest

            #region WizardMode = EmbeddedRequest
            // Embedded mode needs the progress page instead of the result-info page. If any of
            // these four is null, nothing changes.
            if (StartPageViewModel != null && RequestDataViewModel != null && ProgressPageViewModel != null && ErrorPageViewModel != null)
            {
                if (!StartPageViewModel.DisableStartPage)
                {
                    if (ErrorPageViewModel.PageVisible)
                    {
                        HideAllPages();
                        StartPageViewModel.PageVisible = true;
                        WizardControlButtonState = WizardButtonState.Next;
                        return;
                    }
                }
                // Example: if all mandatory fields were already provided, the next click shows the
                // progress page and starts the check without showing the request data page.
                if (RequestDataViewModel.AllMandatoryFieldsSetAndValid)
                {
                    _log.Info("ChangeWizardPage:Display ProgressPage and start CheckTaxIdNumber");
                    HideAllPages();
                    ProgressPageViewModel.PageVisible = true;
                    RequestDataViewModel.CheckTaxIdNumber();
                    WizardControlButtonState = WizardButtonState.Cancel;
                }
                else
                {
                    _log.Info("ChangeWizardPage:Display RequestDataView (not all mandatory fields set)");
                    HideAllPages();
                    RequestDataViewModel.PageVisible = true;
                    WizardControlButtonState = WizardButtonState.Cancel;
                }
            }
            #endregion WizardMode = EmbeddedRequest
        }

        /// <summary>
        /// Checks the pages in a fixed order and returns the help index of the first visible one.
        /// If no page is visible, it returns MainView.
        /// </summary>
        private PageHelpIndex HelpIndexOfActivePage()
        {
            if (StartPageViewModel.PageVisible)
                return PageHelpIndex.MainView;

            if (ProgressPageViewModel.PageVisible)
                return PageHelpIndex.HelpIndexProgressPage;

            if (RequestDataViewModel.PageVisible)
                return PageHelpIndex.HelpIndexRequestDataPage;

            if (ResultCertRequestViewModel.PageVisible)
                return PageHelpIndex.HelpIndexCertificationResultPage;

            if (ErrorPageViewModel.PageVisible)
                return PageHelpIndex.HelpIndexErrorPage;

            if (ResultInfoTaxIdErrorViewModel.PageVisible)
                return PageHelpIndex.HelpIndexTaxIdNumberErrorPage;

            return PageHelpIndex.MainView;
        }

        /// <summary>
        /// Sets up the first page. It hides all pages, initialises the request data page, and on
        /// the first call only checks whether the service is usable. Then it shows the start page
        /// (button Next) when that page is enabled, otherwise the request data page, or in embedded
        /// mode with valid fields the progress page plus the check.
        /// </summary>
        public void InitWizardPages()
        {
            if (StartPageViewModel != null && ProgressPageViewModel != null && RequestDataViewModel != null && ErrorPageViewModel != null)
            {
                _log.Info("Proceeding InitWizardPages() with:DisableStartPage=" + StartPageViewModel.DisableStartPage +
                    " and TaxIdDialogMode=" + Repository.WizardMode);

                HideAllPages();
                RequestDataViewModel.InitRequestDatePage();

                if (!_usableChecked)
                {
                    // Set before the check, so a failed check is not repeated by
                    // RetryCheckTaxIdNumberAfterError or StartNewTaxIdRequest; those calls go on
                    // to the normal pages.
                    _usableChecked = true;

                    if (!Repository.CheckServiceUsable())
                    {
                        // The button state is left unchanged, Next at startup. A click then runs
                        // ChangeWizardPage, which returns to the start page when that page is
                        // enabled.
                        ErrorPageViewModel.PageVisible = true;
                        return;
                    }
                }

                if (!StartPageViewModel.DisableStartPage)
                {
                    _log.Info("Display StartPage");
                    StartPageViewModel.PageVisible = true;
                    WizardControlButtonState = WizardButtonState.Next;
                    return;
                }

                //no startpage -> embedded mode
                if (Repository.WizardMode == TaxIdDialogMode.EmbeddedRequest)
                {
                    if (RequestDataViewModel.AllMandatoryFieldsSetAndValid)
                    {
                        _log.Info("Display ProgressPage");
                        ProgressPageViewModel.PageVisible = true;
                        RequestDataViewModel.CheckTaxIdNumber();
                        WizardControlButtonState = WizardButtonState.Cancel;
                    }
                    else
                    {
                        _log.Info("Display RequestDataView");
                        RequestDataViewModel.PageVisible = true;
                        WizardControlButtonState = WizardButtonState.Cancel;
                    }

                }
                else //standalone mode without startpage
                {
                    _log.Info("Display RequestDataView");
                    RequestDataViewModel.PageVisible = true;
                    WizardControlButtonState = WizardButtonState.Cancel;
                }
            }
        }

        /// <summary>
        /// Is called on buttonclick wizard button from View
        /// </summary>
        public void OnWizardControlButton()
        {
            // Next moves through the wizard. Close ends with Print if the request data asks for
            // printing, otherwise OK. Cancel stops a request still running and ends with Cancel.
            switch (WizardControlButtonState)
            {
                case WizardButtonState.Next:
                    ChangeWizardPage();
                    break;
                case WizardButtonState.Close:
                    WizardResult = (Repository.RequestData.Print)
                        ? TaxIdDialogResult.Print
                        : TaxIdDialogResult.OK;
                    OnRequestForClosing();
                    break;
                case WizardButtonState.Cancel:
                    if (Repository.IsRequestRunning)
                    {
                        Repository.CancelCheckTaxIdNumberAsync();
                    }
                    WizardResult = TaxIdDialogResult.Cancel;
                    OnRequestForClosing();
                    break;
            }
        }

        public void ShowServicePortalWindow(IntPtr parentHandle)
        {
            Repository.ShowServicePortalWindow(parentHandle);
        }

        /// <summary>
        /// Resets request and result data with true, then rebuilds the pages through
        /// InitWizardPages. The usability check is not repeated there.
        /// </summary>
        public void RetryCheckTaxIdNumberAfterError()
        {
            Repository.ResetRequestAndResultDate(true);
            HideAllPages();
            InitWizardPages();
        }

        /// <summary>
        /// Only acts in standalone mode and leaves the button state as it was.
        /// </summary>
        public void BackToDateEditAfterError()
        {
            if (WizardStandaloneMode)
            {
                HideAllPages();
                if (RequestDataViewModel != null)
                {
                    _log.Info("Proceed BackToDateEditAfterError:Display RequestDataView");
                    RequestDataViewModel.PageVisible = true;
                }
            }
        }

        /// <summary>
        /// Resets with false and rebuilds the pages, then initialises the request data page again
        /// and clears its fields.
        /// </summary>
        public void StartNewTaxIdRequest()
        {
            Repository.ResetRequestAndResultDate(false);
            HideAllPages();
            InitWizardPages();
            if (RequestDataViewModel != null)
            {
                RequestDataViewModel.InitRequestDatePage();
                RequestDataViewModel.ClearAllDataFields();
            }
        }

        public void CallHelp()
        {
            // Passes the help index of the page currently visible, chosen by
            // HelpIndexOfActivePage.
            Repository.CallHelp((int)HelpIndexOfActivePage());
        }

        public void CloseTaxIdWizard()
        {
            OnRequestForClosing();
        }
        #endregion Methods
        #region Handler

        /// <summary>
        /// Switches to the progress page whenever the repository reports a started check. The texts
        /// depend on the Print flag: a certification request or a plain tax id check. The button
        /// becomes Cancel, so a click cancels the running request.
        /// </summary>
        private void OnCheckTaxIdNumberStarted(object sender, EventArgs e)
        {
            if (ProgressPageViewModel != null)
            {

                HideAllPages();
                _log.Info("Proceed OnCheckTaxIdNumberStarted:Display ProgressView");
                ProgressPageViewModel.PageVisible = true;

                if (Repository.RequestData.Print == false)
                {
                    ProgressPageViewModel.ProgressHint = Resources.ProgressHintTaxIdCheck;
                    ProgressPageViewModel.ProgressRequestDescription = Resources.ProgressDescrTaxIdCheck;
                }
                else
                {
                    ProgressPageViewModel.ProgressHint = Resources.ProgressHintCertificationRequest;
                    ProgressPageViewModel.ProgressRequestDescription = Resources.ProgressDescrCertificationRequest;
                }
                WizardControlButtonState = WizardButtonState.Cancel;
            }
        }

        /// <summary>
        /// Picks the result page in a fixed order. A common error shows the error page. Print shows
        /// the certification result with Close. A tax id, qualified or missing-data error shows the
        /// result-info page with Cancel. Otherwise the valid result shows on the request data page
        /// with Close, which then reports OK.
        /// </summary>
        private void OnCheckTaxIdNumberCompleted(object sender, EventArgs args)
        {
            // If any of these four page view models is null, the completed event changes nothing.
            if (RequestDataViewModel != null && ErrorPageViewModel != null &&
                ResultInfoTaxIdErrorViewModel != null && ResultCertRequestViewModel != null)
            {

                HideAllPages();
                if (Repository.IsCommonResultError)
                {
                    _log.Info("OnCheckTaxIdNumberCompleted:CommonResultError, Display ErrorPage");
                    ErrorPageViewModel.PageVisible = true;
                    WizardControlButtonState = WizardButtonState.Cancel;
                    return;
                }

                //print mode was set ... display print document
                if (Repository.RequestData.Print)
                {
                    _log.Info("OnCheckTaxIdNumberCompleted:Print, Display resultDocumentViewModel");
                    ResultCertRequestViewModel.PageVisible = true;
                    WizardControlButtonState = WizardButtonState.Close;
                    return;
                }

                //taxid or own taxid is wrong and was returned as qualified or invalid
                if (Repository.IsRequestTaxIdNumberResultError || Repository.IsOwnTaxIdNumberResultError || Repository.IsQualifiedParticleResultError || Repository.IsNotEnoughDataForRequest)
                {
                    _log.Info("OnCheckTaxIdNumberCompleted:requested or own taxid are wrong, Display ResultInfoTaxIdErrorView");
                    ResultInfoTaxIdErrorViewModel.PageVisible = true;
                    WizardControlButtonState = WizardButtonState.Cancel;
                    return;
                }

                //result is valid 
                _log.Info("OnCheckTaxIdNumberCompleted:Display RequestDataView");
                RequestDataViewModel.PageVisible = true;
                WizardControlButtonState = WizardButtonState.Close;
            }
        }
        /// <summary>
        /// Shows the error page for a reported error. Only ServiceGracePeriod sets Next, so a click
        /// continues through ChangeWizardPage, which goes to the start page when it is enabled.
        /// Every other code sets Cancel. With null arguments the error is only logged and the page
        /// stays as it was.
        /// </summary>
        internal void OnCheckTaxIdNumberError(object sender, ErrorEventArgs requestErrorEventArgs)
        {
            _log.Info("View ErrorPage" + ((requestErrorEventArgs != null) ? ", ErrorCode:" + requestErrorEventArgs.Error : ""));

            if (ErrorPageViewModel != null && requestErrorEventArgs != null)
            {
                HideAllPages();
                
                ErrorPageViewModel.PageVisible = true;
                switch (requestErrorEventArgs.Error)
                {
                    case ErrorCode.ServiceExpired:
                        WizardControlButtonState = WizardButtonState.Cancel;
                        break;
                    case ErrorCode.ServiceGracePeriod:
                        WizardControlButtonState = WizardButtonState.Next;
                        break;
                    case ErrorCode.ServiceNoAccount:
                        WizardControlButtonState = WizardButtonState.Cancel;
                        break;
                    default:
                        WizardControlButtonState = WizardButtonState.Cancel;
                        break;
                }
            }
        }

        #endregion Handler
        #region IDisposable
        /// <summary>
        /// Standard dispose pattern: the managed cleanup runs once, and finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true); //true: safe to free managed resources
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Removing the handlers stops the repository from calling into this instance
                    // after disposal.
                    if (Repository != null)
                    {
                        Repository.CheckTaxIdNumberStarted -= OnCheckTaxIdNumberStarted;
                        Repository.CheckTaxIdNumberCompleted -= OnCheckTaxIdNumberCompleted;
                        Repository.CheckTaxIdNumberError -= OnCheckTaxIdNumberError;
                    }
                    // Disposes the request data, result-info, certification-result and error page
                    // view models; the start and progress page view models are only dropped.
                    if (_requestDataViewModel != null)
                        _requestDataViewModel.Dispose();

                    if (_resultInfoTaxIdErrorViewModel != null)
                        _resultInfoTaxIdErrorViewModel.Dispose();

                    if (_resultCertRequestViewModel != null)
                        _resultCertRequestViewModel.Dispose();

                    if (_errorPageViewModel != null)
                        _errorPageViewModel.Dispose();

                    _log.Info("Dispose:disposed ViewModels");
                }
                // Set even when disposing is false, so any later call does nothing.
                _disposed = true;
            }
        }

        /// <summary>
        /// Throws ObjectDisposedException with the runtime type name once Dispose has run.
        /// </summary>
        protected void CheckIfObjectIsDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(this.GetType().ToString());
        }

        #endregion IDisposable
    }
}
