/*
 * Builds a localized result text for a tax ID certification request once the repository reports a
 * completed check, and exposes it with a button-visibility flag to a bound view through
 * property-change notifications. The constructor subscribes to the completion event and Dispose
 * removes that subscription, so Dispose must be called to end the link. Starting a new request is
 * handed to the main view model.
 */
using System;
using System.Globalization;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Properties;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
    public class ResultCertificationRequestViewModel : ViewModelBase, IResultCertificationRequestViewModel, IDisposable
    {
        private bool _startNewTaxIdCheckButtonVisible;
        private string _documentText;
        private readonly MainViewModel _mainViewModel;
        private readonly Repository _repository;

        public ResultCertificationRequestViewModel(Repository repository, MainViewModel mainViewModel)
        {
            _mainViewModel = mainViewModel;
            _repository = repository;

            // While subscribed, the repository's event holds a reference to this instance; Dispose
            // detaches it.
            Repository.CheckTaxIdNumberCompleted += OnCheckTaxIdNumberCompleted;
        }

        internal void OnCheckTaxIdNumberCompleted(object sender, EventArgs args)
        {
            CreateResultDocumentText();

            // In single tax ID mode the button is hidden; in any other mode its current visibility
            // is left as it is.
            if (Repository.WizardMode == TaxIdDialogMode.SingleTaxId)
            {
                StartNewTaxIdCheckButtonVisible = false;
            }
        }

        public void CreateResultDocumentText()
        {
            var requestData = Repository.RequestData;
            var resultData = Repository.ResultData;

            var currentCulture = CultureInfo.CurrentUICulture;
            // The resource's placeholders take, in order, the own ID, the requested ID, the date
            // in the short-date pattern "d" and the time in the short-time pattern "t", all in the
            // current UI culture.
            ResultDocumentText = string.Format(currentCulture, Resources.ResultCertificationRequest,
                                 requestData.OwnTaxId, requestData.RequestTaxId,
                                 resultData.ResultRequestDate.ToString("d", currentCulture),
                                 resultData.ResultRequestTime.ToString("t", currentCulture));
        }

        public void StartNewTaxIdRequest()
        {
            _mainViewModel.StartNewTaxIdRequest();
        }

        ///
        /// Convenience property.
        ///         
        private Repository Repository
        {
            get { return _repository; }
        }

        public bool StartNewTaxIdCheckButtonVisible
        {
            get { return _startNewTaxIdCheckButtonVisible; }
            set
            {
                _startNewTaxIdCheckButtonVisible = value;
                // This notifies on every set, even when the value is unchanged.
                OnPropertyChanged("StartNewTaxIdCheckButtonVisible");
            }
        }

        public string ResultDocumentText
        {
            get { return _documentText; }
            set
            {
                // An equal text raises no notification.
                if (value == _documentText) return;
                _documentText = value;
                OnPropertyChanged("ResultDocumentText");
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The repository passed to the constructor may be null, so the handler is removed
                // only when one exists.
                if (Repository != null)
                {
                    Repository.CheckTaxIdNumberCompleted -= OnCheckTaxIdNumberCompleted;
                }
            }
        }
    }
}
